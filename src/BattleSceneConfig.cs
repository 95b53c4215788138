using UnityEngine;

/// <summary>
/// The battle scene's display settings: the darkening and lightening curves of a close-up.
/// </summary>
public class BattleSceneConfig : MonoBehaviour
{
    public AnimationCurve dark_curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.3f, 0.5f));
    public AnimationCurve white_curve = new AnimationCurve(new Keyframe(0, 0.5f), new Keyframe(0.3f, 0));
}
