using System.Collections.Generic;

/// <summary>
/// One segment of an attack: a hit on each target and the buffs it changes.
/// </summary>
public class BDAttackSegment
{
    public List<BDAttack1v1> one2one_attack_list = new List<BDAttack1v1>();
    public BDBuffDisplay buff_display = new BDBuffDisplay();
}
