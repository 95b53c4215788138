/// <summary>
/// One effect of a skill segment, with the flags of its game_skill_effect row.
/// </summary>
public class BSMEffect
{
    public BSMEffectTriggerCondition trigger_condition;
    public EnumBSMTargetType target_type;
    public int rate;
    public int effect_id;
    public int effect_value;
    public int round_duration;
    public int duration_type;
    public EnumBSMEffectFrom effect_from;
    public BSMSkill source_skill;
    public bool is_buff;
    public bool is_accumulation;
    public bool is_trigger_in_controlled;
    public bool ignore_resist;
}
