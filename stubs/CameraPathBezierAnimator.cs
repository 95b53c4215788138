// Stand-in for the camera-path plug-in's animator: places its target on a Bezier path by percentage.
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
	public Transform target;
	public Vector3[] points = new Vector3[0];
	float m_percentage;

	public float percentage
	{
		get { return m_percentage; }
		set
		{
			m_percentage = value;
			if (target != null && points.Length > 0) target.position = Evaluate(value);
		}
	}

	// de Casteljau over all control points.
	public Vector3 Evaluate(float t)
	{
		Vector3[] p = (Vector3[])points.Clone();
		for (int n = p.Length - 1; n > 0; n--)
			for (int i = 0; i < n; i++) p[i] = Vector3.Lerp(p[i], p[i + 1], t);
		return p[0];
	}
}
