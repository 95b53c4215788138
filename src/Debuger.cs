/// <summary>
/// The game's log switch onto the engine log.
/// </summary>
public static class Debuger
{
    public static void Log(object message)
    {
        UnityEngine.Debug.Log(message);
    }

    public static void LogError(object message)
    {
        UnityEngine.Debug.LogError(message);
    }
}
