/*
 * Static helpers for Unity transforms: they find a descendant by path, set a layer on a whole
 * hierarchy while skipping one subtree, and start a material float tween on an object.
 */
using UnityEngine;

public static class LYUI
{
    /// The descendant at a path of child names, such as "monster_root/card_root".
    public static Transform GetTrans(Transform parent, string path)
    {
        return parent.Find(path);
    }

    public static void SetLayer(int layer, Transform trans, Transform ignore)
    {
        // Returning here skips the ignored transform together with every child under it.
        if (trans == ignore) return;
        trans.gameObject.layer = layer;
        for (int i = 0; i < trans.childCount; i++)
        {
            SetLayer(layer, trans.GetChild(i), ignore);
        }
    }

    public static void TweenAllMaterialFloat(Transform trans, string property, float value, float duration)
    {
        trans.gameObject.AddComponent<MaterialFloatTween>().Play(property, value, duration);
    }
}
