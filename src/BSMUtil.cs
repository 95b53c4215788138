/// <summary>
/// Small rules shared by the battle classes.
/// </summary>
public static class BSMUtil
{
    /// <summary>
    /// 0 rounds acts once, a positive count lasts that many rounds, a negative one lasts the battle.
    /// </summary>
    public static EnumBSMEffectDurationType GetEffectDurationType(int round_duration)
    {
        if (round_duration == 0)
            return EnumBSMEffectDurationType.Once;
        return round_duration > 0 ? EnumBSMEffectDurationType.Round : EnumBSMEffectDurationType.Forever;
    }

    /// <summary>
    /// A level is a boss level when one of its enemies is a boss; level_index counts from 0.
    /// </summary>
    public static bool IsBossLevel(int level_index, BSMDungeonInfo dungeon_info)
    {
        return dungeon_info.static_info.all_enemy_list[level_index].Exists(card => card.battle_info.is_boss);
    }
}
