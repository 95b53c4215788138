/*
 * Describes one level: its cameras, feature camera list and rate, the positions of both sides,
 * card brightness and model scales, all read from JSON and written back by ToString. TryParse
 * returns false only when one of the three list fields fails to parse. The optional camera names
 * stay null when their keys hold JSON null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public struct FloorLevelConfig : BaseData
{
    public int level;
    public string normal_camera;
    public string animator_enter_camera_name;
    public string animator_pass_out_camera_name;
    public List<string> support_feature_cameras;
    /// <summary>
    /// Unlike the Excel-side config, which stores a position key string, these hold the positions
    /// themselves as one Vector3List per entry.
    /// </summary>
    public List<Vector3List> enemy_position;
    public List<Vector3List> self_position;
    public float feature_camera_rate;
    public string boss_enter_camera;
    public float card_brightness;
    public float player_model_scale;
    public float enemy_model_scale;

    /// <summary>
    /// Scalar fields are read with AsInt or AsFloat without a null check. Fields set before a
    /// failing list parse keep their values, so the struct is only partly filled when false is
    /// returned.
    /// </summary>
    public bool TryParse(JSONObject json)
    {
        level = json["level"].AsInt();
        if (!json["normal_camera"].IsNull())
        {
            normal_camera = json["normal_camera"].AsString();
        }
        // A failure in any of these three lists returns false before the later fields are read.
        if (!BaseDataUtil.TryParse(json["support_feature_cameras"], out support_feature_cameras))
        {
            return false;
        }
        if (!BaseDataUtil.TryParse(json["enemy_position"], out enemy_position))
        {
            return false;
        }
        if (!BaseDataUtil.TryParse(json["self_position"], out self_position))
        {
            return false;
        }
        feature_camera_rate = json["feature_camera_rate"].AsFloat();
        if (!json["animator_enter_camera_name"].IsNull())
        {
            animator_enter_camera_name = json["animator_enter_camera_name"].AsString();
        }
        if (!json["animator_pass_out_camera_name"].IsNull())
        {
            animator_pass_out_camera_name = json["animator_pass_out_camera_name"].AsString();
        }
        if (!json["boss_enter_camera"].IsNull())
        {
            boss_enter_camera = json["boss_enter_camera"].AsString();
        }

        card_brightness = json["card_brightness"].AsFloat();
        player_model_scale = json["player_model_scale"].AsFloat();
        enemy_model_scale = json["enemy_model_scale"].AsFloat();

        return true;
    }

    /// <summary>
    /// Writes every field, including null strings, under the same keys that TryParse reads.
    /// </summary>
    public override string ToString()
    {
        var json = new JSONObject(JSONObject.Type.OBJECT);
        json.AddField("level", level);
        json.AddField("normal_camera", normal_camera);
        json.AddField("support_feature_cameras", BaseDataUtil.ToJson(support_feature_cameras));
        json.AddField("enemy_position", BaseDataUtil.ToJson(enemy_position));
        json.AddField("self_position", BaseDataUtil.ToJson(self_position));
        json.AddField("feature_camera_rate", feature_camera_rate);
        json.AddField("animator_enter_camera_name", animator_enter_camera_name);
        json.AddField("animator_pass_out_camera_name", animator_pass_out_camera_name);
        json.AddField("boss_enter_camera", boss_enter_camera);
        json.AddField("card_brightness", card_brightness);
        json.AddField("player_model_scale", player_model_scale);
        json.AddField("enemy_model_scale", enemy_model_scale);
        return json.ToString();
    }
}
