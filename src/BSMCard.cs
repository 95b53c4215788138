/// <summary>
/// Pairs a card's per-battle state with its base stats; both objects are allocated on construction.
/// </summary>
public class BSMCard
{
    public BSMCardBattleInfo battle_info = new BSMCardBattleInfo();
    public BSMCardBaseInfo base_info = new BSMCardBaseInfo();
}
