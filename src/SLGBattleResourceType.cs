// The type codes of op_slg_config's resource list; the models' codes are those of TroopType.
public enum SLGBattleResourceType
{
    Infantry = 0,
    Archer = 1,
    Calvary = 2,
    Siege = 3,
    Arrow = 4,
    Stone = 5,
    RockExplosion = 6,
    CannonRockExplosion = 7,
    MeleeEffect = 8,
}
