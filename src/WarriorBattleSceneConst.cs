public static class WarriorBattleSceneConst
{
    public const string CARD_BATTLE_MAIN = "CardBattleMain";
    public const int DEFAULT_CARD = 1001;
    public const int NEW_HAND_LEADING_ACTOR_GROWN = 0;
    public const int NEW_HAND_LEADING_ACTOR_YOUNG = 0;
    public const float ENTER_TIME_SCALE_RATIO = 1.5f;
    // Mana stones shown at a level's pick-up, by the display setting's mana_stone_drop_config_index.
    public static readonly int[] ManaStonePickDisplayNum = { 0 };
    public static bool low_level_battle_character = false;
    public static bool low_level_battle_scene = false;
}
