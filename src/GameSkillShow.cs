/*
 * Plain data classes describing how a skill is shown: bullets fired at set times, attack hits with
 * damage intervals, attack effects with play times, and the skill's cast, move, sound and camera
 * settings. The effect id fields default to -1.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameShootBulletInfo
{
    public float shootTime;
    public int bulletId;
}

public class GameAttackInfo
{
    public int id;
    public int effect_id = -1;
    public float aoe_time_interval;
    public int target;
    public List<float> damage_interval_list;
}

public class GameAttackEffectInfo
{
    public float play_time;
    public int attack_effect_info_id;
}

public class GameSkillShow
{
    public string skillId;
    public int cast_effect_id = -1;
    public MoveInfo move;
    public int move_effect_id = -1;
    /// <summary>
    /// Nested lists in which each inner entry pairs a shoot time with a bullet id.
    /// </summary>
    public List<List<GameShootBulletInfo>> bulletList;
    public int attack_effect_id = -1;
    public List<GameAttackEffectInfo> play_attack_effect_info_list;
    public string cast_sound_effect;
    public string feature_camera;
    public List<float> feature_camera_time;
    public float close_action_complete_delay;
    public float before_play_skill_delay;
    public bool is_focus;
}
