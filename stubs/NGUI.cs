// Stand-in for the NGUI UI kit: widgets hold their values, lists of EventDelegates run when the host acts on them.
using System.Collections.Generic;
using UnityEngine;

public partial class EventDelegate
{
	public delegate void Callback();
	private Callback m_call;
	public EventDelegate(Callback call) { m_call = call; }

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; ++i) if (list[i].m_call != null) list[i].m_call();
	}
}

public static partial class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}

public partial class UIWidget : MonoBehaviour { public int depth; public Color color = Color.white; }
public partial class UILabel : UIWidget { public string text = ""; }
public partial class UISprite : UIWidget { public string spriteName; }
public partial class UIDrawCall : MonoBehaviour { }
public partial class SpringPosition : MonoBehaviour { }
public partial class UICamera : MonoBehaviour { public static bool need_send_log; }

public partial class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public bool isEnabled = true;
}

public partial class UIInput : MonoBehaviour
{
	public string value = "";
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public void Submit() { EventDelegate.Execute(onSubmit); }
}

public partial class UISlider : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	private float m_value = 1f;
	// Like NGUI, the value stays in 0..1 and onChange runs only when it changes.
	public float value
	{
		get { return m_value; }
		set { value = Mathf.Clamp01(value); if (m_value == value) return; m_value = value; EventDelegate.Execute(onChange); }
	}
}

public partial class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	// Lays the active children out in one row, cellWidth apart.
	public void Reposition()
	{
		int n = 0;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (t.gameObject.activeSelf) t.localPosition = new Vector3(cellWidth * n++, 0f, 0f);
		}
	}
}
