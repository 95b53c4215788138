using System.IO;
using UnityEngine;

/// <summary>
/// Data tables by name: the file of that name under StreamingAssets, a protobuf table (.bytes) or
/// an op_ JSON table (.json), read when asked for.
/// </summary>
public static class Database
{
    /// <summary>
    /// Returns null when no such file exists.
    /// </summary>
    public static TableItem GetTable(string name)
    {
        string path = Path.Combine(Application.streamingAssetsPath, name + (name.StartsWith("op_") ? ".json" : ".bytes"));
        if (!File.Exists(path))
            return null;
        TableItem item = new TableItem();
        item.m_data = File.ReadAllBytes(path);
        return item;
    }
}
