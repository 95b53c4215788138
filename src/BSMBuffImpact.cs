/// <summary>
/// The sum of a card's buffs: stat rates and hp at each turn in ten-thousandths, and the stun.
/// </summary>
public class BSMBuffImpact
{
    public int atk;
    public int defense;
    public int hp;
    public bool is_stun;
}
