using UnityEngine;
using System;
using System.Collections;

public static class TransformExt
{
    /// Moves the transform to the destination over the duration, then calls back with the extra.
    public static IEnumerator Ext_Move(this Transform trans, Vector3 destination, float duration, Action<Transform, object> callback, object extra)
    {
        Vector3 start = trans.position;
        for (float time = 0; time < duration && trans; time += Time.deltaTime)
        {
            trans.position = Vector3.Lerp(start, destination, time / duration);
            yield return null;
        }
        if (trans)
        {
            trans.position = destination;
        }
        if (callback != null)
        {
            callback(trans, extra);
        }
    }
}
