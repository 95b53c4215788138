/// <summary>
/// Holds one hit's damage type, attack effect, hurt value and attacker's property.
/// </summary>
public class HittedInfo
{
    public EnumBSMDamageType damageType;
    public EnumBSMAttackEffect attackType;
    public int hurt;
    public BSMCardProperty attacker_property;
}
