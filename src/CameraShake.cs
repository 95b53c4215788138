using UnityEngine;

/// <summary>
/// The scene camera's shake: stopping it puts the camera back where it stood.
/// </summary>
public class CameraShake : MonoBehaviour
{
    private Vector3 m_position;

    void Awake()
    {
        m_position = transform.localPosition;
    }

    public void StopShake()
    {
        transform.localPosition = m_position;
    }
}
