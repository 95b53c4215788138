/// <summary>
/// The sum of a card's buffs: stat rates in ten-thousandths, and the stun.
/// </summary>
public class BSMBuffImpact
{
    public int atk;
    public int defense;
    public bool is_stun;
}
