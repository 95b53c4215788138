using UnityEngine;
using System;
using System.Collections;

public static class TransformExt
{
    /// Moves the transform to the destination over the duration, then calls back with the extra.
    public static IEnumerator Ext_Move(this Transform trans, Vector3 destination, float duration, Action<Transform, object> callback, object extra)
    {
        throw new NotImplementedException();
    }
}
