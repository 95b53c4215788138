/*
 * Pairs a play time with an attack definition. The time is stored under the JSON key interval_time
 * and the attack under damage, and Clone deep-copies the nested AttackEffectInfo.
 */
using System;

public class PlayAttackEffectInfo:BaseData
{
	public float play_time;
	public AttackEffectInfo attack_effect_info;

	public PlayAttackEffectInfo ()
	{
		
	}

    public PlayAttackEffectInfo Clone()
    {
        PlayAttackEffectInfo cloneObj = new PlayAttackEffectInfo();
        cloneObj.play_time = this.play_time;
        if (this.attack_effect_info != null)
        {
            cloneObj.attack_effect_info = this.attack_effect_info.Clone();
        }
        return cloneObj;
    }

    public bool TryParse(JSONObject json)
    {
        play_time = json["interval_time"].AsFloat();
        // Unlike AttackEffectInfo's effect, the damage entry has no null check, so its result
        // alone decides whether the parse succeeds.
        if (!BaseDataUtil.TryParse<AttackEffectInfo>( json["damage"], out attack_effect_info))
        {
            return false;
        }
        return true;
    }

    public override string ToString()
    {
        JSONObject json = new JSONObject(JSONObject.Type.OBJECT);
        json.AddField("interval_time", play_time);
        json.AddField("damage", BaseDataUtil.ToJson<AttackEffectInfo>(attack_effect_info));
        return json.ToString();
    }
}
