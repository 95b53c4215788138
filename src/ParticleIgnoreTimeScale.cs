// Runs the particles under its object on unscaled time (see SLGBattleUtil.SetAnimationIgnoreTimeScale).
public class ParticleIgnoreTimeScale : ParticleSystemUnscaledTime
{
}
