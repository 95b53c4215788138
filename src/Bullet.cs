/// <summary>
/// A bullet of a skill show: its effect, where it flies and whether it comes back.
/// </summary>
public class Bullet : BaseData
{
    public int id;
    public EffectInfo effect;
    public BulletMoveDest move_dest;
    public bool is_return;
    public float return_time;

    public Bullet Clone()
    {
        Bullet clone = (Bullet)MemberwiseClone();
        if (effect != null)
            clone.effect = effect.Clone();
        return clone;
    }

    /// <summary>
    /// A JSON null effect leaves effect null; only an effect that fails to parse fails the bullet.
    /// </summary>
    public bool TryParse(JSONObject json)
    {
        id = json["id"].AsInt();
        if (!json["effect"].IsNull() && !BaseDataUtil.TryParse<EffectInfo>(json["effect"], out effect))
            return false;
        move_dest = (BulletMoveDest)json["move_dest"].AsInt();
        is_return = json["is_return"].AsBool();
        return_time = json["return_time"].AsFloat();
        return true;
    }

    public override string ToString()
    {
        JSONObject json = new JSONObject(JSONObject.Type.OBJECT);
        json.AddField("id", id);
        json.AddField("effect", BaseDataUtil.ToJson<EffectInfo>(effect));
        json.AddField("move_dest", (int)move_dest);
        json.AddField("is_return", is_return);
        json.AddField("return_time", return_time);
        return json.ToString();
    }
}

public enum BulletMoveDest { SINGLE = 0, ENEMY_CAMP_EVERYONE = 1, ENEMY_CAMP_CENTER = 2, SkillSegmentTargets = 3 }
