/*
 * Turns on the camera's depth texture at start, but only when no depth texture mode is set.
 */
using UnityEngine;

[RequireComponent (typeof(Camera))]
public class EnableCameraDepthInForward : MonoBehaviour
{
	void Start ()
	{
		Set ();
	}

	void Set ()
	{
		if(GetComponent<Camera>().depthTextureMode == DepthTextureMode.None)
			GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
	}
}
