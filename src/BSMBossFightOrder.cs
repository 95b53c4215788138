/// <summary>
/// One entry of the input's boss_fight_order.
/// </summary>
public class BSMBossFightOrder
{
    public int order;
}
