using UnityEngine;

// Marks an object whose particles run on unscaled time (see SLGBattleUtil.SetAnimationIgnoreTimeScale).
public class ParticleIgnoreTimeScale : MonoBehaviour
{
}
