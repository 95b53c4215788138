// Sound names of the troop battle, played through SoundManager.Play.
public static class SLGBattleMusic
{
    public const string INFANTRY_ATTACK = "SLG_Infantry_Attack";
    public const string CAVALRY_ATTACK = "SLG_Cavalry_Attack";
    public const string RANGE_ATTACK = "SLG_Range_Attack";
    public const string SIEGE_ATTACK = "SLG_Siege_Attack";
    public const string SIEGE_PROJECTILE_LAND = "SLG_Siege_Projectile_Land";
}
