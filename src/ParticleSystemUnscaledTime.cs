using UnityEngine;

/// <summary>
/// Runs the particle systems under this object on real time, so the battle's time scale doesn't
/// slow them.
/// </summary>
public class ParticleSystemUnscaledTime : MonoBehaviour
{
    void Update()
    {
        foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>())
        {
            ps.Simulate(Time.unscaledDeltaTime, true, false);
        }
    }
}
