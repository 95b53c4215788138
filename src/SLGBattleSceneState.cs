/// <summary>
/// The battle scene's phases from Ready to End, split by whether the wall has fallen yet.
/// </summary>
public enum SLGBattleSceneState
{
    Ready,
    BeforeWallFall,
    AfterWallFall,
    CaptureGeneral,
    Retreat,
    End,
}
