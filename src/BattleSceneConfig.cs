using UnityEngine;

/// <summary>
/// The battle scene's display settings: the darkening and lightening curves of a close-up.
/// </summary>
public class BattleSceneConfig : MonoBehaviour
{
    public AnimationCurve dark_curve;
    public AnimationCurve white_curve;
}
