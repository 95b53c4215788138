// Troop categories; the values are the codes that SLGBattleUtil.ParseTroopType reads.
public enum TroopType
{
    Infantry = 0,
    Archer = 1,
    Calvary = 2,
    Siege = 3,
}
