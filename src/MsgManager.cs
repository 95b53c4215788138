/*
 * Routes named messages to C# listeners. AddListener chains delegates under each message name,
 * Broadcast logs the name and calls that chain with the parameter, and BroadcastToLua only logs.
 * MsgHelper builds the names as module:action.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// No Lua layer runs here: messages are logged, and Broadcast hands them to the C# listeners.
public static class MsgManager
{
    private static Dictionary<string, Action<object>> m_listeners = new Dictionary<string, Action<object>>();

    public static void AddListener(string msg, Action<object> listener)
    {
        Action<object> old;
        m_listeners.TryGetValue(msg, out old);
        // With no earlier entry, old is null and the sum is the listener alone. Adding the same
        // listener twice makes it fire twice.
        m_listeners[msg] = old + listener;
    }

    public static void Broadcast(string msg, object param)
    {
        Debug.Log("Broadcast " + msg);
        Action<object> listener;
        // A name that was never registered is only logged.
        if (m_listeners.TryGetValue(msg, out listener) && listener != null) listener(param);
    }

    public static void BroadcastToLua(string msg, string json)
    {
        Debug.Log("BroadcastToLua " + msg + " " + json);
    }
}

public static class MsgHelper
{
    public static string Action(string module, string action)
    {
        return module + ":" + action;
    }
}
