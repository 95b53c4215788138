/*
 * Declares only delegate types: callbacks on a GameObject with a bool, float, vector, object or
 * key argument, plus screen-resize and move callbacks. The component has no behaviour.
 */
using UnityEngine;

public class SceneCamera : MonoBehaviour
{
	public delegate void OnScreenResize();
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
	public delegate void MoveDelegate(Vector2 delta);
}
