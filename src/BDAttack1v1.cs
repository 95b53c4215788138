/// <summary>
/// The damage or heal of one segment on one target.
/// </summary>
public class BDAttack1v1
{
    public BSMCard target;
    public EnumBSMDamageType damage_type;
    public int damage;
    public EnumBSMAttackEffect attack_effect;
}
