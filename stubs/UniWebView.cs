// Stand-in for the UniWebView web view plug-in (no web view here; the project calls none of its members).
public partial class UniWebView : UnityEngine.MonoBehaviour { }
