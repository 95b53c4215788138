using UnityEngine;

/// <summary>
/// Keeps a value on a GameObject, such as a particle's original scale.
/// </summary>
public class RecordValue : MonoBehaviour
{
    public Vector3 vec3_value;
}
