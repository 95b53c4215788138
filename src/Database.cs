using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Data tables by name: the file of that name under StreamingAssets, a protobuf table (.bytes) or
/// an op_ JSON table (.json), read when first asked for. Each name keeps its one item, so the
/// bytes that a reader released stay released.
/// </summary>
public static class Database
{
    private static readonly Dictionary<string, TableItem> m_items = new Dictionary<string, TableItem>();

    /// <summary>
    /// Returns null when no such file exists.
    /// </summary>
    public static TableItem GetTable(string name)
    {
        TableItem item;
        if (m_items.TryGetValue(name, out item))
            return item;
        string path = Path.Combine(Application.streamingAssetsPath, name + (name.StartsWith("op_") ? ".json" : ".bytes"));
        if (!File.Exists(path))
            return null;
        item = new TableItem();
        item.m_data = File.ReadAllBytes(path);
        m_items[name] = item;
        return item;
    }

    /// <summary>
    /// Forgets the items, as a new start of the game does.
    /// </summary>
    public static void Clear()
    {
        m_items.Clear();
    }
}
