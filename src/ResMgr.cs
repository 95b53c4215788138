/*
 * Each Get call instantiates a new copy of a cached prefab, loading it from Resources on first
 * use. The cache key is the kind prefix plus the name. The scene and character getters ignore
 * low_level, and only effects take a parent. StaticInit clears the cache and allows removal for
 * all three kinds. UnLoad only drops a cache entry, and only when its kind's flag allows it;
 * instances already made stay in the scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Loads battle scenes, characters and effects from Resources ("Scene/", "Character/", "Effect/")
/// and keeps each loaded prefab until it is unloaded while its kind may be removed.
/// </summary>
public static class ResMgr
{
    private const string SCENE = "Scene/", CHARACTER = "Character/", EFFECT = "Effect/";
    private static Dictionary<string, GameObject> m_prefabs = new Dictionary<string, GameObject>();
    private static Dictionary<string, bool> m_can_remove = new Dictionary<string, bool>();

    public static void StaticInit()
    {
        m_prefabs.Clear();
        // Chained assignment sets all three kinds removable. UnLoad indexes this dictionary
        // directly, so it throws KeyNotFoundException for a kind that has no flag yet.
        m_can_remove[SCENE] = m_can_remove[CHARACTER] = m_can_remove[EFFECT] = true;
    }

    public static bool IsHighProfileDevice()
    {
        return true;
    }

    public static void SetBattleSceneCanRemove(bool can_remove) { m_can_remove[SCENE] = can_remove; }
    public static void SetCharactorCanRemove(bool can_remove) { m_can_remove[CHARACTER] = can_remove; }
    public static void SetEffectCanRemove(bool can_remove) { m_can_remove[EFFECT] = can_remove; }

    public static GameObject GetBattleScene(string name, Action<object, Transform> call_back, object param, bool low_level)
    {
        return Get(SCENE, name, call_back, param, null);
    }

    public static GameObject GetCharactor(string name, Action<object, Transform> call_back, object param, bool low_level)
    {
        return Get(CHARACTER, name, call_back, param, null);
    }

    public static GameObject GetEffect(string name, Action<object, Transform> call_back = null, object param = null, Transform parent = null)
    {
        return Get(EFFECT, name, call_back, param, parent);
    }

    public static void LoadEffectAsyn(string name, Action<object, Transform> call_back, object param, GameObject parent)
    {
        // Get returns null only when Resources has no prefab under that path. The load is
        // synchronous, so the callback has already run by the time this check happens.
        if (Get(EFFECT, name, call_back, param, parent == null ? null : parent.transform) == null)
        {
            Debug.LogError("Effect not found: " + name);
        }
    }

    public static void UnLoadBattleScene(string name, bool low_level) { UnLoad(SCENE, name); }
    public static void UnLoadCharator(string name, bool low_level) { UnLoad(CHARACTER, name); }

    /// A new instance of the prefab, or null when there is none; the callback gets it as well.
    private static GameObject Get(string kind, string name, Action<object, Transform> call_back, object param, Transform parent)
    {
        GameObject prefab;
        // An entry that compares equal to null, such as a destroyed Unity object, is loaded again
        // rather than instantiated.
        if (!m_prefabs.TryGetValue(kind + name, out prefab) || prefab == null)
        {
            prefab = Resources.Load<GameObject>(kind + name);
            if (prefab == null) return null;
            m_prefabs[kind + name] = prefab;
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        go.name = name;
        // Setting parent this way keeps the world position given by Instantiate instead of
        // applying a local offset.
        if (parent != null) go.transform.parent = parent;
        // The callback gets the caller's param and the new instance's transform before the
        // instance is returned.
        if (call_back != null) call_back(param, go.transform);
        return go;
    }

    private static void UnLoad(string kind, string name)
    {
        // With removal turned off for this kind, the prefab stays cached and the next Get reuses
        // it.
        if (m_can_remove[kind]) m_prefabs.Remove(kind + name);
    }
}
