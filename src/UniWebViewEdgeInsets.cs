/*
 * Four integer insets with value equality: two insets are equal only when they have the same
 * runtime type and all four fields match.
 */
using System;

[Serializable]
public class UniWebViewEdgeInsets
{
	public int top;
	public int left;
	public int bottom;
	public int right;
	
	public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
	{
		top = aTop;
		left = aLeft;
		bottom = aBottom;
		right = aRight;
	}
	
	/// <summary>
	/// Two nulls are equal and a null equals no inset; otherwise all four fields match.
	/// </summary>
	public static bool operator == (UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2)
	{
		return Equals(inset1, inset2);
	}
	
	public static bool operator != (UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2)
	{
		return !Equals(inset1, inset2);
	}
	
	public override int GetHashCode ()
	{
		// The hash is the sum of the fields, so equal insets hash alike. Different insets with the
		// same sum collide, for example (1,0,0,0) and (0,1,0,0).
		return (top + left + bottom + right).GetHashCode();
	}
	
	public override bool Equals (object obj)
	{
		// A subclass instance never equals a base instance, even when all its fields match.
		if (obj == null || GetType() != obj.GetType()) {
			return false;
		}
		
		UniWebViewEdgeInsets inset = (UniWebViewEdgeInsets)obj;
		
		return top == inset.top && left == inset.left && bottom == inset.bottom && right == inset.right;
	}
}
