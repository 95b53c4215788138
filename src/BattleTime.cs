/*
 * Parses battle timing data from JSON into nested maps and fixed fields. The skill_time object
 * becomes a map from skill key to SkillTime. Each SkillTime maps a card key to a CardTime holding
 * a list of ints. The other_time object fills OtherTime's six named fields. The nested maps are
 * read and written through BaseDataUtil.
 */
using System.Collections.Generic;

/// <summary>
/// Battle timings in milliseconds: each skill's time for each card (player, opponent) and the
/// times between levels and rounds.
/// </summary>
public class BattleTime : BaseData
{
    public class CardTime : BaseData
    {
        public List<int> list;

        public bool TryParse(JSONObject json)
        {
            // The whole JSON node is read as the list, so a card's entry must be a plain array
            // rather than an object with fields.
            return BaseDataUtil.TryParse(json, out list);
        }

        public override string ToString()
        {
            return BaseDataUtil.ToJson(list).ToString();
        }
    }

    public class SkillTime : BaseData
    {
        public Dictionary<int, CardTime> card_time_dict;

        public bool TryParse(JSONObject json)
        {
            return BaseDataUtil.TryParse(json, out card_time_dict);
        }

        public override string ToString()
        {
            return BaseDataUtil.ToJson(card_time_dict).ToString();
        }
    }

    public class OtherTime : BaseData
    {
        public int enter_level_1_time;
        public int enter_other_level_time;
        public int leave_level_time;
        public int skip_round_time;
        public int control_removed_time;
        public int soul_protected_time;

        public bool TryParse(JSONObject json)
        {
            enter_level_1_time = json["enter_level_1_time"].AsInt();
            enter_other_level_time = json["enter_other_level_time"].AsInt();
            leave_level_time = json["leave_level_time"].AsInt();
            skip_round_time = json["skip_round_time"].AsInt();
            control_removed_time = json["control_removed_time"].AsInt();
            soul_protected_time = json["soul_protected_time"].AsInt();
            // OtherTime reports success whatever the six values turn out to be, so only the skill
            // map can fail the whole parse.
            return true;
        }
    }

    public Dictionary<int, SkillTime> skill_time_dict;
    public OtherTime other_time;

    public bool TryParse(JSONObject json)
    {
        // The && short-circuits: if skill_time fails, other_time is never read and keeps whatever
        // value it had before.
        return BaseDataUtil.TryParse(json["skill_time"], out skill_time_dict) && BaseDataUtil.TryParse(json["other_time"], out other_time);
    }
}
