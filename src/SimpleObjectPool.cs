/*
 * A singleton component, made on first use, parks deactivated objects under its own transform,
 * grouped by each object's name. AcquireFromPool hands back the most recently added object of a
 * name, and DeleteObj destroys a whole name group.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps inactive GameObjects under itself, by name, to hand them out again.
/// </summary>
public class SimpleObjectPool : MonoBehaviour
{
    private static SimpleObjectPool m_instance;
    private Dictionary<string, List<GameObject>> m_pool = new Dictionary<string, List<GameObject>>();

    public static SimpleObjectPool instance
    {
        get
        {
            if (m_instance == null)
            {
                // The check uses Unity's overloaded null test, so if the pool's GameObject is
                // destroyed, the next access makes a new one.
                m_instance = new GameObject("SimpleObjectPool").AddComponent<SimpleObjectPool>();
            }
            return m_instance;
        }
    }

    public void AddToPool(GameObject go)
    {
        List<GameObject> list;
        // The key is the object's name at the time it is added, so AcquireFromPool must ask for
        // that same name.
        if (!m_pool.TryGetValue(go.name, out list))
        {
            m_pool[go.name] = list = new List<GameObject>();
        }
        go.SetActive(false);
        // An acquired object stays a child of the pool until the caller moves it elsewhere.
        go.transform.parent = transform;
        list.Add(go);
    }

    /// A pooled object of that name, active again, or null when none is pooled.
    public GameObject AcquireFromPool(string name)
    {
        List<GameObject> list;
        if (!m_pool.TryGetValue(name, out list) || list.Count == 0) return null;
        GameObject go = list[list.Count - 1];
        list.RemoveAt(list.Count - 1);
        go.SetActive(true);
        return go;
    }

    public void DeleteObj(string name)
    {
        List<GameObject> list;
        if (!m_pool.TryGetValue(name, out list)) return;
        foreach (GameObject go in list)
        {
            Destroy(go);
        }
        // Only the named group is destroyed and removed; other groups stay pooled.
        m_pool.Remove(name);
    }
}
