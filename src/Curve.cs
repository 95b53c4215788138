using UnityEngine;

// A projectile's path: a quadratic Bezier from m_from to m_to with m_mid as its control point, flown in m_time seconds.
public class Curve
{
    public Vector3 m_from;
    public Vector3 m_to;
    public Vector3 m_mid;
    public float m_time;

    public Curve(Vector3 from, Vector3 to, Vector3 mid, float time)
    {
        m_from = from;
        m_to = to;
        m_mid = mid;
        m_time = time;
    }

    public Vector3 GetPosition(float time)
    {
        float t = Mathf.Clamp01(time / m_time);
        return m_from * ((1 - t) * (1 - t)) + m_mid * (2 * t * (1 - t)) + m_to * (t * t);
    }
}
