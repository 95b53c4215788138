/*
 * Holds the full presentation of one skill (movement, bullet sequences, effects, timed attack
 * hits, sound and camera settings) and converts it to and from JSON. Clone builds a deep copy,
 * cloning each nested object and list. TryParse and ToString use the same keys, and ToString
 * writes JSON nulls for absent objects so its output parses back. Bullets are held as a list of
 * lists, but the JSON carries only one sequence: TryParse wraps it as the single inner list, and
 * ToString writes only the first.
 */
using System;
using System.Collections.Generic;

public class SkillShow:BaseData
{
	/// <summary>
	/// Clone copies these strings by reference, which is enough because strings are immutable.
	/// </summary>
	public string skillId;
	public string trigger;
    public MoveInfo move;
    /// <summary>
    /// Outer list of bullet sequences, each a list of timed shots.
    /// </summary>
    public List<List<ShootBulletInfo>> bulletList;
    public EffectInfo cast_effect;
	public EffectInfo move_effect;
    public EffectInfo attack_effect;
    public List<PlayAttackEffectInfo> play_attack_effect_info_list;
	public string cast_sound_effect;
	public string feature_camera;
	public List<float> feature_camera_time;
	public float close_action_complete_delay;
	public float before_play_skill_delay;
	public bool is_focus;

	public SkillShow ()
	{
		
	}

    public SkillShow Clone()
    {
        SkillShow cloneObj = new SkillShow();
        cloneObj.skillId = this.skillId;
        cloneObj.trigger = this.trigger;
        if (this.move != null)
        {
            cloneObj.move = this.move.Clone();
        }
        if(this.bulletList != null)
        {
            cloneObj.bulletList = new List<List<ShootBulletInfo>>();
            // One entry is appended per source entry, null or not, so cloneObj.bulletList[i] is
            // the list added for source index i.
            for (int i = 0, length = this.bulletList.Count; i < length; i ++)
            {
                if (this.bulletList[i] != null)
                {
                    cloneObj.bulletList.Add(new List<ShootBulletInfo>());
                    for (int j = 0, count = this.bulletList[i].Count; j < count; j ++)
                    {
                        if (this.bulletList[i][j] != null)
                        {
                            cloneObj.bulletList[i].Add(this.bulletList[i][j].Clone());
                        }
                        else
                        {
                            // Null shots and null inner lists are kept as nulls in the same
                            // positions instead of being dropped, which preserves indices.
                            cloneObj.bulletList[i].Add(this.bulletList[i][j]);
                        }
                    }
                }
                else
                {
                    cloneObj.bulletList.Add(this.bulletList[i]);
                }
                
            }
        }
        if (this.cast_effect != null)
        {
            cloneObj.cast_effect = this.cast_effect.Clone();
        }
        if (this.move_effect != null)
        {
            cloneObj.move_effect = this.move_effect.Clone();
        }
        if (this.attack_effect != null)
        {
            cloneObj.attack_effect = this.attack_effect.Clone();
        }
        if(this.play_attack_effect_info_list != null)
        {
            cloneObj.play_attack_effect_info_list = new List<PlayAttackEffectInfo>();
            for (int i = 0, length = this.play_attack_effect_info_list.Count; i < length; i ++)
            {
                if (this.play_attack_effect_info_list[i] != null)
                {
                    // Each hit is deep-cloned, which in turn clones its AttackEffectInfo.
                    cloneObj.play_attack_effect_info_list.Add(this.play_attack_effect_info_list[i].Clone());
                }
                else
                {
                    cloneObj.play_attack_effect_info_list.Add(this.play_attack_effect_info_list[i]);
                }
                
            }
        }
        cloneObj.cast_sound_effect = this.cast_sound_effect;
        cloneObj.feature_camera = this.feature_camera;
        if(this.feature_camera_time != null)
        {
            cloneObj.feature_camera_time = new List<float>();
            // Floats are values, so copying them into a new list fully detaches the copy.
            cloneObj.feature_camera_time.AddRange(this.feature_camera_time);
        }
        cloneObj.close_action_complete_delay = this.close_action_complete_delay;
        cloneObj.before_play_skill_delay = this.before_play_skill_delay;
        cloneObj.is_focus = this.is_focus;
        return cloneObj;
    }

    public bool TryParse(JSONObject json)
    {
        // Optional objects are skipped when their key holds JSON null, but they fail the whole
        // parse if present and unparsable.
        if(!json["move"].IsNull() && !BaseDataUtil.TryParse<MoveInfo>( json["move"], out move))
        {
            return false;
        }
        
        List<ShootBulletInfo> shootBulletInfoList;
        // bullet_sequence, damage_sequence and feature_camera_time must parse. On any false
        // return, fields assigned before that point keep their new values, so a failed parse
        // leaves a partly updated object.
        if (!BaseDataUtil.TryParse<ShootBulletInfo>( json["bullet_sequence"], out shootBulletInfoList))
        {
            return false;
        }
        // The single JSON sequence becomes the only inner list; for example, two shots give
        // bulletList = [[shot1, shot2]].
        bulletList = new List<List<ShootBulletInfo>>();
        bulletList.Add(shootBulletInfoList);

        if(!json["cast_effect"].IsNull() && !BaseDataUtil.TryParse<EffectInfo>( json["cast_effect"], out cast_effect))
        {
            return false;
        }
        if(!json["move_effect"].IsNull() && !BaseDataUtil.TryParse<EffectInfo>( json["move_effect"], out move_effect))
        {
            return false;
        }
        if(!json["attack_effect"].IsNull() && !BaseDataUtil.TryParse<EffectInfo>(json["attack_effect"], out attack_effect))
        {
            return false;
        }
        if(!BaseDataUtil.TryParse<PlayAttackEffectInfo>(json["damage_sequence"], out play_attack_effect_info_list))
        {
            return false;
        }
        // An absent sound or camera name leaves the current field value untouched instead of
        // clearing it.
        if (!json["cast_sound_effect"].IsNull())
        {
            cast_sound_effect = json["cast_sound_effect"].AsString();
        }
        if (!json["feature_camera"].IsNull())
        {
            feature_camera = json["feature_camera"].AsString();
        }
        if(!BaseDataUtil.TryParse(json["feature_camera_time"], out feature_camera_time))
        {
            return false;
        }
        close_action_complete_delay = json["close_action_complete_delay"].AsFloat();
        before_play_skill_delay = json["before_play_skill_delay"].AsFloat();
        is_focus = json["is_focus"].AsBool();
        return true;
    }

    public override string ToString()
    {
        JSONObject json = new JSONObject(JSONObject.Type.OBJECT);
        if(move != null)
        {
            json.AddField("move", BaseDataUtil.ToJson<MoveInfo>(move));
        }
        else
        {
            // An explicit JSON null keeps the key present, so TryParse sees IsNull and leaves move
            // unset.
            json.AddField("move", new JSONObject(JSONObject.Type.NULL));
        }
        // Only bulletList[0] is written, so further sequences are lost on a round trip. An empty
        // or null list becomes an empty array.
        if(bulletList != null && bulletList.Count > 0)
        {
            json.AddField("bullet_sequence", BaseDataUtil.ToJson<ShootBulletInfo>(bulletList[0]));
        }
        else
        {
            json.AddField("bullet_sequence", new JSONObject(JSONObject.Type.ARRAY));
        }
        if(cast_effect != null)
        {
            json.AddField("cast_effect", BaseDataUtil.ToJson<EffectInfo>(cast_effect));
        }
        else
        {
            json.AddField("cast_effect", new JSONObject(JSONObject.Type.NULL));
        }
        if(move_effect != null)
        {
            json.AddField("move_effect", BaseDataUtil.ToJson<EffectInfo>(move_effect));
        }
        else
        {
            json.AddField("move_effect", new JSONObject(JSONObject.Type.NULL));
        }
        if(attack_effect != null)
        {
            json.AddField("attack_effect", BaseDataUtil.ToJson<EffectInfo>(attack_effect));
        }
        else
        {
            json.AddField("attack_effect", new JSONObject(JSONObject.Type.NULL));
        }
        json.AddField("damage_sequence", BaseDataUtil.ToJson<PlayAttackEffectInfo>(play_attack_effect_info_list));
        // Strings are added directly, without the null-to-JSON-null handling used for the objects
        // above.
        json.AddField("cast_sound_effect", cast_sound_effect);
        json.AddField("feature_camera", feature_camera);
        json.AddField("feature_camera_time", BaseDataUtil.ToJson(feature_camera_time));
        json.AddField("close_action_complete_delay", close_action_complete_delay);
        json.AddField("before_play_skill_delay", before_play_skill_delay);
        json.AddField("is_focus", is_focus);

        return json.ToString();
    }
}
