using UnityEngine;

/// <summary>
/// Tweens a float of every material under its GameObject to a value, on scaled time, then removes itself.
/// </summary>
public class MaterialFloatTween : MonoBehaviour
{
    private Renderer[] m_renderers;
    private string m_property;
    private float m_from, m_to, m_duration, m_elapsed;

    public void Play(string property, float value, float duration)
    {
        m_renderers = GetComponentsInChildren<Renderer>(true);
        m_property = property;
        m_from = m_renderers.Length > 0 ? m_renderers[0].material.GetFloat(property) : value;
        m_to = value;
        m_duration = duration;
        Update();
    }

    void Update()
    {
        float t = m_duration > 0 ? Mathf.Clamp01(m_elapsed / m_duration) : 1;
        m_elapsed += Time.deltaTime;
        foreach (Renderer renderer in m_renderers)
        {
            renderer.material.SetFloat(m_property, Mathf.Lerp(m_from, m_to, t));
        }
        if (t >= 1)
        {
            DestroyImmediate(this);
        }
    }
}
