using System.Collections.Generic;

/// <summary>
/// Display settings of a dungeon that stay fixed for the battle.
/// </summary>
public class BDStaticInfo
{
    public int dungeon_id;
    public int floor_id;
    public int floor_index;
    public List<FloorLevelConfig> level_config_list = new List<FloorLevelConfig>();
    public List<string> scenario_name_list = new List<string>();
    public float battle_time_scale;
    public float pass_level_time_scale;
    public float feature_camera_time_scale;
    public float round_interval;
    public int stay_time_before_attack;
    public int silence_time_after_feature_camera;
    public int max_silence_time_before_feature_camera;
    public int mana_stone_drop_config_index;
    public bool have_seen_boss;
    public bool is_vcr;
    public bool is_has_speed_up_buff;
    public bool is_enable_realtime_shadow;
    public bool no_feature_camera;
    public bool must_close_up;
    public bool critical_strike_always_trigger_feature_camera;
    // The display texts by label id, such as the hit words.
    public JSONObject doc_label;
}
