/// <summary>
/// A particle effect to play: its file, timing and mount point.
/// </summary>
public class EffectInfo : BaseData
{
    public int id;
    public string fileName;
    public float duration;
    public float round_end_time_point;
    public float feature_camera_round_end_time_point;
    public float feature_camera_speed_factor;
    public string mount_point_name;
    /// <summary>
    /// The true default holds only for objects not filled by TryParse: a JSON without a follow key
    /// reads as false there, since AsBool of a missing value is false.
    /// </summary>
    public bool follow = true;
    public bool use_character_attack_orientation;
    public float follow_time;
    public float original_length;

    /// <summary>
    /// A shallow copy; the fields declared here are all numbers, bools or strings, so the copy and
    /// the source share nothing that can change in place.
    /// </summary>
    public EffectInfo Clone()
    {
        return (EffectInfo)MemberwiseClone();
    }

    /// <summary>
    /// Overwrites every field and always returns true: a missing key reads as 0, null or false
    /// through JSONObjectReader, so partial JSON still succeeds.
    /// </summary>
    public bool TryParse(JSONObject json)
    {
        id = json["id"].AsInt();
        fileName = json["fileName"].AsString();
        duration = json["duration"].AsFloat();
        round_end_time_point = json["round_end_time_point"].AsFloat();
        feature_camera_round_end_time_point = json["feature_camera_round_end_time_point"].AsFloat();
        feature_camera_speed_factor = json["feature_camera_speed_factor"].AsFloat();
        mount_point_name = json["mount_point_name"].AsString();
        follow = json["follow"].AsBool();
        use_character_attack_orientation = json["use_character_attack_orientation"].AsBool();
        follow_time = json["follow_time"].AsFloat();
        original_length = json["original_length"].AsFloat();
        return true;
    }

    /// <summary>
    /// Writes the same keys TryParse reads, so passing the text to new JSONObject(string) and then
    /// TryParse restores the fields; a null fileName is written as null and reads back as null.
    /// </summary>
    public override string ToString()
    {
        JSONObject json = new JSONObject(JSONObject.Type.OBJECT);
        json.AddField("id", id);
        json.AddField("fileName", fileName);
        json.AddField("duration", duration);
        json.AddField("round_end_time_point", round_end_time_point);
        json.AddField("feature_camera_round_end_time_point", feature_camera_round_end_time_point);
        json.AddField("feature_camera_speed_factor", feature_camera_speed_factor);
        json.AddField("mount_point_name", mount_point_name);
        json.AddField("follow", follow);
        json.AddField("use_character_attack_orientation", use_character_attack_orientation);
        json.AddField("follow_time", follow_time);
        json.AddField("original_length", original_length);
        return json.ToString();
    }
}

/// <summary>
/// Ids of the default effects that stand in for a skill show's missing ones.
/// </summary>
public enum EnumDefaultSkillEffectId { Start = 1, Move = 2, Attack = 3, BulletSingle = 4, BulletRange = 5, HitSingle = 6, HitRange = 7 }
