// Stand-in for the Bugly crash reporting service: logs the exception instead of reporting it.
public static class BuglyReportManager
{
	public static void AddException(System.Exception e) { UnityEngine.Debug.Log("[Bugly] " + e); }
}
