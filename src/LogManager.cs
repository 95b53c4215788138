/*
 * Logs a message to the Unity console, prefixed with its bracketed type.
 */
using UnityEngine;

public class LogManager
{
    public static void CBLog(CB_LOG_TYPE type, string log)
    {
        Debug.Log("[" + type + "] " + log);
    }
}
