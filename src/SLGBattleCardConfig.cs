/*
 * ParseData reads a JSON array of cards, each with a card_id and a skills array, into a map from
 * card id to those skills. Each skill gets up to three effects, each of which holds only the
 * effect's type id. A missing key leaves that effect null. GetCardAIInfo returns null for an
 * unknown id.
 */
using System.Collections.Generic;

// op_slg_config's card_config: each card's skills, by card type id.
public class SLGBattleCardConfig
{
    private Dictionary<int, CardAIInfo> m_card_dict = new Dictionary<int, CardAIInfo>();

    public static SLGBattleCardConfig ParseData(JSONObject json)
    {
        SLGBattleCardConfig res = new SLGBattleCardConfig();
        for (int i = 0, iMax = json.AsArray().Count; i < iMax; i++)
        {
            CardAIInfo info = new CardAIInfo();
            JSONObject skills = json[i]["skills"];
            for (int j = 0, jMax = skills.AsArray().Count; j < jMax; j++)
            {
                info.CardAISkills.Add(new CardAISkill
                {
                    SkillEffect = ParseEffect(skills[j], "skill_effect"),
                    ReleaseEffect = ParseEffect(skills[j], "release_effect"),
                    TrajectoryEffect = ParseEffect(skills[j], "trajectory_effect"),
                });
            }
            // Dictionary.Add throws ArgumentException when a card_id appears twice.
            res.m_card_dict.Add(json[i]["card_id"].AsInt(), info);
        }
        return res;
    }

    private static CardAIEffect ParseEffect(JSONObject skill, string key)
    {
        // An effect is created only when its key exists; its m_type is the integer stored under
        // that key.
        return skill.HasField(key) ? new CardAIEffect { m_type = skill[key].AsInt() } : null;
    }

    public CardAIInfo GetCardAIInfo(int card_id)
    {
        CardAIInfo info;
        m_card_dict.TryGetValue(card_id, out info);
        return info;
    }
}
