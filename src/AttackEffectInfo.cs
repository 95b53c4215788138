/*
 * Holds one attack definition and converts it to and from JSON using the same keys, so ToString
 * output can be fed back into TryParse. Clone makes a deep copy: the nested effect is cloned and
 * the interval list is copied into a new list, so editing the copy leaves the source untouched.
 */
using System;
using System.Collections.Generic;

public class AttackEffectInfo:BaseData
{
	public int id;
	public float aoe_time_interval;
    public EffectInfo effect;
	public int target;
	public List<float> damage_interval_list;

    public AttackEffectInfo ()
	{
		
	}

    public AttackEffectInfo Clone()
    {
        AttackEffectInfo cloneObj = new AttackEffectInfo();
        cloneObj.id = this.id; ;
        cloneObj.aoe_time_interval = this.aoe_time_interval;
        // A missing effect stays null in the copy instead of being cloned.
        if (this.effect != null)
        {
            cloneObj.effect = this.effect.Clone();
        }
        cloneObj.target = this.target;
        if(this.damage_interval_list != null)
        {
            cloneObj.damage_interval_list = new List<float>();
            cloneObj.damage_interval_list.AddRange(this.damage_interval_list);
        }
        return cloneObj;
    }

    public bool TryParse(JSONObject json)
    {
        id = json["id"].AsInt();
        aoe_time_interval = json["aoe_time_interval"].AsFloat();
        // The effect key is optional: a JSON null leaves effect unchanged, but a present value
        // that fails to parse aborts the whole parse.
        if (!json["effect"].IsNull() && !BaseDataUtil.TryParse<EffectInfo>( json["effect"], out effect))
        {
            return false;
        }
        target = json["target"].AsInt();
        // Unlike effect, damage_interval goes to BaseDataUtil.TryParse without a null check. A
        // false result returns false with id, aoe_time_interval, effect and target already
        // assigned.
        if(!BaseDataUtil.TryParse(json["damage_interval"], out damage_interval_list))
        {
            return false;
        }
        return true;
    }

    public override string ToString()
    {
        JSONObject jsonObject = new JSONObject(JSONObject.Type.OBJECT);
        jsonObject.AddField("id", id);
        jsonObject.AddField("aoe_time_interval", aoe_time_interval);
        if (effect != null)
        {
            jsonObject.AddField("effect", BaseDataUtil.ToJson<EffectInfo>(effect));
        }
        else
        {
            // An explicit JSON null keeps the key present, and TryParse's IsNull check then skips
            // it.
            jsonObject.AddField("effect", new JSONObject(JSONObject.Type.NULL));
        }
        jsonObject.AddField("target", target);
        jsonObject.AddField("damage_interval", BaseDataUtil.ToJson(damage_interval_list));
        return jsonObject.ToString();
    }
}
