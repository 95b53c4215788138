/*
 * A plain holder of battle settings with no logic, read by SLGBattle and the troop AIs. Callers
 * index the dictionaries keyed by TroopType directly, so a missing entry for a type in use throws.
 */
using System.Collections.Generic;
using UnityEngine;

// The troop battle's settings, read from op_slg_config by SLGBattleUtil.ReadConfig.
public class SLGBattleConst
{
    /// <summary>
    /// Whole seconds. SLGBattle.Create rolls the end time between min and max as floats, with both
    /// ends inclusive.
    /// </summary>
    public int min_end_time;
    public int max_end_time;
    /// <summary>
    /// Seconds after creation at which the wall is hidden, rolled in the same way.
    /// </summary>
    public int min_wall_fall_time;
    public int max_wall_fall_time;
    public float infantry_attack_range;
    public float calvary_attack_range;
    public float range_attack_range;
    public float siege_attack_range;
    public float wall_attack_interval;
    public float wall_attack_range;
    /// <summary>
    /// The point the two sides mirror through. It is also the wall's position and the z that each
    /// group first faces toward.
    /// </summary>
    public Vector3 symmetric_center;
    public Vector3 attacker_cheer_pos;
    public Vector3 defender_cheer_pos;
    public float add_buff_zone_radius;
    public float troop_blood_tween_time;
    public float wall_blood_tween_time;
    public float moral_tween_time;
    public int wall_blood_change_count_min;
    public int wall_blood_change_count_max;
    public int one_ace_wall_blood_change_count_min;
    public int one_ace_wall_blood_change_count_max;
    public float wall_blood_lose_per_time_min;
    public float wall_blood_lose_per_time_max;
    public float one_ace_wall_blood_lose_per_time_min;
    public float one_ace_wall_blood_lose_per_time_max;
    public float one_ace_min_time;
    public float one_ace_basic_time;
    /// <summary>
    /// The share of FightTime by which all deaths are done; see SLGBattle.DieShare.
    /// </summary>
    public float troop_die_ratio;
    public Dictionary<TroopType, float> walk_speed_dict = new Dictionary<TroopType, float>();
    public Dictionary<TroopType, float> charge_speed_dict = new Dictionary<TroopType, float>();
    public Dictionary<TroopType, float> retreat_speed_dict = new Dictionary<TroopType, float>();
    /// <summary>
    /// Read only for non-melee types, whose AI takes its shoot timing from here.
    /// </summary>
    public Dictionary<TroopType, RangeConfig> range_shoot_anim_param_dict = new Dictionary<TroopType, RangeConfig>();
    public List<List<int>> general_enhance_troop_morale_time = new List<List<int>>();
    public Dictionary<int, SLGBattleResourceConfig> resource_config;
    /// <summary>
    /// The outer index is the input's template_index. Each inner list holds templates by
    /// troop-number range, matched in BuildRegiment.
    /// </summary>
    public List<List<SLGBattleTemplate>> template_list;
    /// <summary>
    /// A formation per troop type: the group centers in the order of that type's troops, and each
    /// model's offset from its center.
    /// </summary>
    public Dictionary<TroopType, SLGBattleFormation> formation_config_dict = new Dictionary<TroopType, SLGBattleFormation>();
    public SLGEditorData slg_editor_data;
    public SLGBattleCardConfig slg_card_config;
    public Dictionary<TroopType, float> troop_scale_dict = new Dictionary<TroopType, float>();
    /// <summary>
    /// Seconds between attacks for each type, passed to each AI in Init.
    /// </summary>
    public Dictionary<TroopType, float> troop_attaker_interval_dict = new Dictionary<TroopType, float>();
    /// <summary>
    /// Init reads only the first entry of these position lists, as the capture point for the
    /// opposing side.
    /// </summary>
    public List<Vector3> attacker_general_position;
    public List<Vector3> attacker_general_ipad_position;
    public List<Vector3> defender_general_position;
    public List<Vector3> defender_general_ipad_position;
    public SLGBattleCameraConfig slg_camera_config;
    public SLGBattleTroopDieAniamtion slg_troop_die_animation;
}
