/*
 * Models a parsed skill. BSMSkill holds ids, cooldowns, level-up bonuses, display text and two
 * lists of BSMSkillSegment. Each segment pairs one BSMSkillDamage with the effects it applies. A
 * BSMSkillDamage holds a target type, a damage type and a list of damage calculation entries.
 */
using System.Collections.Generic;

public class BSMSkill
{
    public int cur_cd;

    public int skill_id;

    public int skill_level;

    public int skill_index;

    public EnumBSMSkillType skill_type;

    public int max_cd;

    public EnumBSMTargetCamp target_camp;

    public EnumSkillAvailableArea available_area;

    /// <summary>
    /// Both segment lists start empty rather than null; passive_skill may be replaced wholesale
    /// when the skill is built.
    /// </summary>
    public List<BSMSkillSegment> passive_skill = new List<BSMSkillSegment>();

    public List<BSMSkillSegment> normal_skill = new List<BSMSkillSegment>();

    public int levelup_damage_up;

    public int levelup_cure_up;

    public int levelup_shield_up;

    public string skill_name;

    public string skill_icon;

    public string skill_desc;

    public int display_num;
}

public class BSMSkillSegment
{
    public BSMSkillDamage skill_damage = new BSMSkillDamage();

    public List<BSMEffect> effect_list = new List<BSMEffect>();
}

public class BSMSkillDamage
{
    //伤害目标类型
    public EnumBSMTargetType target_type;

    //伤害类型
    public EnumBSMDamageType damage_type;

    //伤害计算数据
    public List<BSMDamageInfo> damage_info_list = new List<BSMDamageInfo>();
}

public class BSMDamageInfo
{
    public EnumBSMDamageCalculateMode damage_calculate_mode;

    public int damage_factor;
}
