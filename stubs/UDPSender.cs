// Stand-in for the UDP error report sender: logs the message instead of sending it.
public static class UDPSender
{
	public static void sendMessageOnlyDeviceid(string message) { UnityEngine.Debug.Log("[UDPSender] " + message); }
}
