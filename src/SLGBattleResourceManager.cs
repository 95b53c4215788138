/*
 * Keeps one stack of idle objects per resource type in a static dictionary. GetObject pops one or
 * instantiates a new one from the config, and Recycle deactivates an object and pushes it back.
 */
using System.Collections.Generic;
using UnityEngine;

// Pools the troop battle's models, projectiles and effects, made from op_slg_config's resource list.
public class SLGBattleResourceManager
{
    /// <summary>
    /// Clear only empties this dictionary; it does not destroy the pooled objects.
    /// </summary>
    private static Dictionary<SLGBattleResourceType, Stack<GameObject>> s_pool = new Dictionary<SLGBattleResourceType, Stack<GameObject>>();

    public static GameObject GetObject(SLGBattleResourceType type)
    {
        Stack<GameObject> pool;
        // When the stack is missing or empty, the config entry is picked by the enum's integer
        // value, so the enum's order must match the resource list.
        GameObject obj = s_pool.TryGetValue(type, out pool) && pool.Count > 0 ? pool.Pop()
            : Object.Instantiate(Resources.Load<GameObject>(SLGBattleUtil.ReadConfig().resource_config[(int)type].m_name));
        obj.SetActive(true);
        return obj;
    }

    public static void Recycle(SLGBattleResourceType type, GameObject obj)
    {
        obj.SetActive(false);
        if (!s_pool.ContainsKey(type))
        {
            s_pool[type] = new Stack<GameObject>();
        }
        s_pool[type].Push(obj);
    }

    public static void Clear()
    {
        s_pool.Clear();
    }
}
