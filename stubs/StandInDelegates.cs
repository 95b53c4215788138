// Stand-in delegate types of the engine, UI kit and plug-ins that the Lua delegate factory registers.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	/// <summary>
	/// Both enums are empty here, so a value can only come from a cast. In Unity, KeyCode names the
	/// keys and LogType has Error, Assert, Warning, Log and Exception.
	/// </summary>
	public enum KeyCode { }
	public enum LogType { }

	public partial class Camera { public delegate void CameraCallback(Camera cam); }

	public static partial class Application
	{
		public delegate void LowMemoryCallback();
		public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
	}

	public partial class AudioClip
	{
		public delegate void PCMReaderCallback(float[] data);
		public delegate void PCMSetPositionCallback(int position);
	}
}

public partial class UICamera
{
	public delegate bool GetKeyStateFunc(KeyCode key);
	public delegate float GetAxisFunc(string name);
	public delegate void OnScreenResize();
	public delegate void OnCustomInput();
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
	public delegate void MoveDelegate(Vector2 delta);
	public delegate int GetTouchCountCallback();
	public delegate Touch GetTouchCallback(int index);
}

public partial class SpringPosition { public delegate void OnFinished(); }

public partial class UIWidget
{
	public delegate void OnDimensionsChanged();
	public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols);
	public delegate bool HitCheck(Vector3 worldPos);
}

public partial class UIDrawCall { public delegate void OnRenderCallback(Material mat); }

public partial class UIGrid { public delegate void OnReposition(); }

public partial class IapUtil
{
	public delegate void IapPurchaseCallBack(bool success, string product_id);
	public delegate void IapStringCallBack(string str);
	public delegate void IapReceivedEventCallBack(string event_name);
}

public enum UniWebViewOrientation { }

public partial class UniWebView
{
	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate void LoadBeginDelegate(UniWebView webView, string loadingUrl);
	public delegate void ReceivedMessageDelegate(UniWebView webView, string message);
	public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);
	public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
	public delegate void ReceivedKeyCodeDelegate(UniWebView webView, int keyCode);
	public delegate RectOffset InsetsForScreenOreitationDelegate(UniWebView webView, UniWebViewOrientation orientation);
}
