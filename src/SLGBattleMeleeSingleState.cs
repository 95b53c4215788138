/// <summary>
/// The states of a single melee unit, with attacking the wall kept apart from Attack.
/// </summary>
public enum SLGBattleMeleeSingleState
{
    Idle,
    Move,
    Attack,
    AttackWall,
    Win,
}
