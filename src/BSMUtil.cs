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

    public static bool IsBossLevel(int level_index, BSMDungeonInfo dungeon_info)
    {
        throw new System.NotImplementedException();
    }
}
