using System.Collections.Generic;

/// <summary>
/// One attack as the display plays it: who, with which skill, and its segments.
/// </summary>
public class BDOneCardAttack
{
    public BSMCard attacker;
    public BSMCard target;
    public BSMSkill used_skill;
    public EnumBSMAttackType attack_type;
    public List<BDAttackSegment> attack_segment_list = new List<BDAttackSegment>();
    public BDBuffDisplay buff_display = new BDBuffDisplay();
}
