/*
 * Front door for skill presentation lookups during battle. LoadData loads SkillShowExcel once
 * unless forced, and PreLoad asks CardBattleConfigData to preload skill shows and general and
 * default effects. Several lookups choose between SkillShowExcel and CardBattleConfigData
 * according to BattleDisplayManager.IS_SIMULATOR. GetSkillShowBySkillId and the default-effect
 * lookups always use CardBattleConfigData, and every skill-show lookup stamps the result with the
 * requesting skill's id and index.
 */
using UnityEngine;

public class SkillShowModel
{
	/// <summary>
	/// Set by the first LoadData so that later calls skip reloading unless forced.
	/// </summary>
	private static bool loaded = false;

	public static void LoadData(bool force = false)
	{

		if (force || !loaded) {
			SkillShowExcel.LoadExcel ();
			loaded = true;
		}
	}

	public static void PreLoad()
	{
		CardBattleConfigData.PreLoadSkillShow ();
		CardBattleConfigData.PreLoadGeneralEffect ();
        CardBattleConfigData.PreLoadDefaultEffect ();
    }

    public static SkillShow GetSkillShowByBSMSkill(BSMSkill skill,bool is_awaken)
    {
		if (BattleDisplayManager.IS_SIMULATOR) {
			SkillShow skillShow;
			if (SkillShowExcel.TryGetSkillShowById (skill.skill_id, is_awaken ,out skillShow)) {
				// skillId and trigger are overwritten on the returned object from the skill's id
				// and index, whatever the source stored.
				skillShow.skillId = skill.skill_id.ToString ();
				skillShow.trigger = skill.skill_index.ToString ();
				return skillShow;
			}
			// Null when the source has no entry for this id and awaken flag.
			return null;
		} else {
			SkillShow skillShow;
			if (CardBattleConfigData.TryGetSkillShowById (skill.skill_id, is_awaken ,out skillShow)) {
				skillShow.skillId = skill.skill_id.ToString ();
				skillShow.trigger = skill.skill_index.ToString ();
				return skillShow;
			}
			return null;
		}
    }

    public static SkillShow GetSkillShowBySkillId(int skill_id, int skill_index, bool is_awaken)
    {
        SkillShow skillShow;
        if (CardBattleConfigData.TryGetSkillShowById(skill_id, is_awaken, out skillShow))
        {
            skillShow.skillId = skill_id.ToString();
            skillShow.trigger = skill_index.ToString();
            return skillShow;
        }
        return null;
    }


    public static SkillShow GetDefaultSkillShow()
	{
		if (BattleDisplayManager.IS_SIMULATOR) {
			SkillShow skillShow;
			// The default show is that of a fixed skill id at level 1, with skill_index set to 1
			// on the returned BSMSkill.
			BSMSkill skill = BSMCardSkillModel.GetSkillByIdLevel(786,1);
			skill.skill_index = 1;
			if (SkillShowExcel.TryGetSkillShowById (skill.skill_id, false,out skillShow)) {
				skillShow.skillId = skill.skill_id.ToString ();
				skillShow.trigger = skill.skill_index.ToString ();
			}
			// Returned even when the lookup fails; in that case it holds whatever
			// TryGetSkillShowById left in the out parameter.
			return skillShow;
		} else {
			SkillShow skillShow;
			BSMSkill skill = BSMCardSkillModel.GetSkillByIdLevel(786,1);
			skill.skill_index = 1;
			if (CardBattleConfigData.TryGetSkillShowById (skill.skill_id, false,out skillShow)) {
				skillShow.skillId = skill.skill_id.ToString ();
				skillShow.trigger = skill.skill_index.ToString ();
			}
			return skillShow;
		}
    }

    public static EffectInfo GetGeneralEffectInfoById(int id)
    {
		if (BattleDisplayManager.IS_SIMULATOR) {
			return SkillShowExcel.GetGeneralEffectById (id);
		} else {
			return CardBattleConfigData.GetGeneralEffectById(id);
		}
		
    }

    public static EffectInfo GetDefaultEffectInfoById(EnumDefaultSkillEffectId id)
    {
        return CardBattleConfigData.GetDefaultEffectById((int)id);
    }

    public static System.Collections.Generic.List<EffectInfo> GetDefaultEffectInfoList()
    {
        System.Collections.Generic.List<EffectInfo> default_skill_effect_List = new System.Collections.Generic.List<EffectInfo>();
        // Requests ids 1 to 7 in order, so the list always has seven entries, with index i holding
        // id i+1.
        for (int i = 1; i <= 7; i++)
        {
            default_skill_effect_List.Add(GetDefaultEffectInfoById((EnumDefaultSkillEffectId)i));
        }
        return default_skill_effect_List;
    }
}
