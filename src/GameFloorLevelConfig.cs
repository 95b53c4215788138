using System.Collections.Generic;

/// <summary>
/// One floor row of dungeon_config.xlsx; the positions are keys of its position sheet.
/// </summary>
public class GameFloorLevelConfig
{
    public string normal_camera;
    public List<string> support_feature_cameras;
    public string enemy_position;
    public string self_position;
    public float feature_camera_rate;
    public string animator_enter_camera_name;
    public string animator_pass_out_camera_name;
    public string boss_enter_camera;
    public float card_brightness;
    public float player_model_scale;
    public float enemy_model_scale;
}
