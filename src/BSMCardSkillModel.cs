/*
 * Turns skill table entries into BSMSkill objects. GetSkillByIdLevel reads the skill's type,
 * target camp, cooldown and area, then sums the upgrade rows unlocked by the skill level and
 * applies those totals to the cooldown and level-up fields. It then expands the passive part and
 * each normal part into lists of BSMSkillSegment through ParseGameSingleSkill. Each segment
 * carries a damage definition and the effects it applies, and each effect's flags are looked up in
 * the skill effect table. Names and descriptions come from DocmData, with a fallback built from
 * the id.
 */
using System.Collections.Generic;

using doc_main;

using game_main;

public class BSMCardSkillModel
{
    public BSMCardSkillModel()
    {

    }

    /// <summary>
    /// 根据卡牌技能列表生成技能数据列表
    /// </summary>
    public static List<BSMSkill> GetSkillListByIdLevelDic(Dictionary<int,int> id_level_dict)
    {
        var ret = new List<BSMSkill>();
        int index = 0;
        // Indices follow the order in which the dictionary enumerates its pairs, starting at 1:
        // the first pair gets skill_index 1, the second gets 2.
        foreach(var kv in id_level_dict)
        {
            // GetSkillByIdLevel never returns null, so an unknown id still yields a skill with
            // only its id, name and description set.
            var temp_skill = GetSkillByIdLevel(kv.Key, kv.Value);
            
            temp_skill.skill_index = index + 1;
            ret.Add(temp_skill);

            index++;
        }

        return ret;
    }

    /// <summary>
    /// 根据技能ID构建技能数据
    /// </summary>
    public static BSMSkill GetSkillByIdLevel(int skill_id,int level)
    {
        var result = new BSMSkill();
        result.skill_id = skill_id;
        var game_card_skill_info = GameData.GetCardSkillByID(skill_id);
        if (game_card_skill_info != null)
        {
            result.skill_level = level;

            result.skill_type = (EnumBSMSkillType)game_card_skill_info.a[0];
            result.target_camp = (EnumBSMTargetCamp)game_card_skill_info.a[1];      
            // In simulator or no-cooldown mode the base cooldown is 0, but the CDDecrease total is
            // still subtracted below. A CDDecrease total of 1 then gives a max_cd of -1.
            result.max_cd = (BattleDisplayManager.IS_SIMULATOR || BattleDisplayManager.IS_SKILL_NO_CD) ? 0 : game_card_skill_info.a[2];
            result.available_area = (EnumSkillAvailableArea)game_card_skill_info.a[3];

            // Totals are keyed by SkillUpgradeType value; any type missing from the dictionary
            // leaves its field at its default.
            var upgradeChangeBySkillLevel = CalculateSkillUpgradeTotalNum(level, game_card_skill_info.u);

            if (upgradeChangeBySkillLevel.ContainsKey((int)SkillUpgradeType.CDDecrease))
            {
                result.max_cd = result.max_cd - upgradeChangeBySkillLevel[(int)SkillUpgradeType.CDDecrease];
            }
            if (upgradeChangeBySkillLevel.ContainsKey((int)SkillUpgradeType.DamageUp))
            {
                result.levelup_damage_up = upgradeChangeBySkillLevel[(int)SkillUpgradeType.DamageUp];
            }

            if (upgradeChangeBySkillLevel.ContainsKey((int)SkillUpgradeType.CureUp))
            {
                result.levelup_cure_up = upgradeChangeBySkillLevel[(int)SkillUpgradeType.CureUp];
            }
            // Falls back to 0, so effect rates stay at their table values when no upgrade row
            // raises them.
            var effectHitProbAdditionSkillLevel = upgradeChangeBySkillLevel.ContainsKey((int)SkillUpgradeType.EffectHitProbAddition) ? upgradeChangeBySkillLevel[(int)SkillUpgradeType.EffectHitProbAddition] : 0;

            if (upgradeChangeBySkillLevel.ContainsKey((int)SkillUpgradeType.ShieldUp))
            {
                result.levelup_shield_up = upgradeChangeBySkillLevel[(int)SkillUpgradeType.ShieldUp];
            }

            // passive_skill is replaced only when p is present; otherwise it stays the empty list
            // created with the skill.
            if (game_card_skill_info.p != null)
            {
                result.passive_skill = ParseGameSingleSkill(game_card_skill_info.p, effectHitProbAdditionSkillLevel, GetEffectFromBySkillType(result.skill_type), result);
            }

            // 技能
            foreach (var game_skill_segment in game_card_skill_info.n)
            {
                var skill_segment = ParseGameSingleSkill(game_skill_segment, effectHitProbAdditionSkillLevel, GetEffectFromBySkillType(result.skill_type), result);
                result.normal_skill.AddRange(skill_segment);
            }
        }

        // The name lookup runs even when the skill table had no entry for this id.
        doc_main.doc_card_skill.CommonStruct skill_doc = DocmData.GetCardSkillByID(skill_id);
        if(skill_doc != null)
        {
            result.skill_name = skill_doc.name;
            result.skill_desc = skill_doc.desc;
        }
        else
        {
            result.skill_name = "技能 "+result.skill_id;
            result.skill_desc = string.Empty;
        }

        return result;
    }

    /// <summary>
    /// Reads a JSON array by position: trigger condition, target type, rate, effect id, value and
    /// round duration at indices 0 to 5. Unlike effects built by ParseGameSingleSkill, effect_from
    /// and source_skill are left unset, and no level-based rate bonus is added.
    /// </summary>
    public static BSMEffect ParseBSMEffectFromJson(JSONObject json)
    {
        var effect = new BSMEffect();

        effect.trigger_condition = (BSMEffectTriggerCondition)json[0].AsInt();
        effect.target_type = (EnumBSMTargetType)json[1].AsInt();
        effect.rate = json[2].AsInt();
        effect.effect_id = json[3].AsInt();
        effect.effect_value = json[4].AsInt();
        effect.round_duration = json[5].AsInt();
        effect.duration_type = (int)BSMUtil.GetEffectDurationType(effect.round_duration);

        // 解析技能
        var game_skill_effect_info = GameData.GetSkillEffectByID(effect.effect_id);
        // The flags come from fixed columns of the effect table row. When the id is missing they
        // keep their defaults and an error is logged.
        if (game_skill_effect_info != null)
        {
            effect.is_buff = game_skill_effect_info.list[1] == 0;
            effect.is_accumulation = game_skill_effect_info.list[2] == 1;
            effect.is_trigger_in_controlled = game_skill_effect_info.list[3] == 1;
            effect.ignore_resist = game_skill_effect_info.list[6] == 1;
        }
        else
        {
            Debuger.LogError("Effect Id: " + effect.effect_id + " not exist in game_skill_effect.json");
        }

        return effect;
    }

    /// <summary>
    /// according to skill's level
    /// </summary>
    private static Dictionary<int, int> CalculateSkillUpgradeTotalNum(int skillLevel, List<game_main.Game.NumList> game_skill_upgrade)
    {
        var result = new Dictionary<int, int>();

        // Below level 2 no upgrade applies. Row i unlocks at level i + 2, so level 4 sums rows 0,
        // 1 and 2. Rows of the same type add up: two rows each giving CDDecrease 1 total 2.
        if (skillLevel < 2)
            return result;

        for (int i = 0; i < game_skill_upgrade.Count; i++)
        {
            if (i + 2 <= skillLevel)
            {
                var upgrade = game_skill_upgrade[i];
                if (result.ContainsKey(upgrade.list[0]))
                {
                    result[upgrade.list[0]] += upgrade.list[1];
                }
                else
                {
                    result.Add(upgrade.list[0], upgrade.list[1]);
                }
            }
            else
            {
                // Once i + 2 exceeds the level, every later row does too, so stopping here skips
                // nothing.
                break;
            }
        }

        return result;
    }

    private static List<BSMSkillSegment> ParseGameSingleSkill(game_main.game_card_skill.CardSkill.Effect game_skill_segment, int effectHitProbAddition, EnumBSMEffectFrom effect_from, BSMSkill source_skill)
    {
        var skill_segment_list = new List<BSMSkillSegment>();
        // Builds t copies of the segment, each with the same damage definition; a t of 0 returns
        // an empty list.
        for (int j = 0; j != game_skill_segment.t; ++j)
        {
            var skill_segment = new BSMSkillSegment();
            skill_segment.skill_damage.damage_type = (EnumBSMDamageType)game_skill_segment.d.a2;
            skill_segment.skill_damage.target_type = (EnumBSMTargetType)game_skill_segment.d.a0;
            foreach (var damage in game_skill_segment.d.a1)
            {
                var info = new BSMDamageInfo();
                info.damage_calculate_mode = (EnumBSMDamageCalculateMode)damage.list[0];
                info.damage_factor = damage.list[1];

                skill_segment.skill_damage.damage_info_list.Add(info);
            }

            foreach (var game_skill_effect in game_skill_segment.e)
            {
                // An effect whose column 6 is 0 is added to every copy; any other value limits it
                // to the last copy. For example, with t = 3 and column 6 set to 1, the effect
                // appears only at j = 2.
                if ((j != game_skill_segment.t - 1 && game_skill_effect.list[6] == 0) || j == game_skill_segment.t - 1)
                {
                    var effect = new BSMEffect();
                    effect.trigger_condition = (BSMEffectTriggerCondition)game_skill_effect.list[0];
                    effect.target_type = (EnumBSMTargetType)game_skill_effect.list[1];
                    // The level bonus is added to the table rate: a rate of 3000 plus a bonus of
                    // 500 gives 3500.
                    effect.rate = game_skill_effect.list[2] + effectHitProbAddition;//（命中概率随技能等级增加）;
                    effect.effect_id = game_skill_effect.list[3];
                    effect.effect_value = game_skill_effect.list[4];
                    effect.round_duration = game_skill_effect.list[5];
                    effect.effect_from = effect_from;
                    effect.duration_type = (int)BSMUtil.GetEffectDurationType(effect.round_duration);
                    // Each copy gets its own BSMEffect object, and each one points back to the
                    // skill that owns it.
                    effect.source_skill = source_skill;

                    // 解析技能
                    var lpGameSkillEffect = GameData.GetSkillEffectByID(effect.effect_id);
                    if (lpGameSkillEffect != null)
                    {
                        effect.is_buff = lpGameSkillEffect.list[1] == 0;
                        effect.is_accumulation = lpGameSkillEffect.list[2] == 1;
                        effect.is_trigger_in_controlled = lpGameSkillEffect.list[3] == 1;
                        effect.ignore_resist = lpGameSkillEffect.list[6] == 1;
                    }
                    else
                    {
                        Debuger.LogError("Effect Id: " + effect.effect_id + " not exist in game_skill_effect.json");
                    }

                    skill_segment.effect_list.Add(effect);
                }
            }

            skill_segment_list.Add(skill_segment);
        }

        return skill_segment_list;
    }

    private static EnumBSMEffectFrom GetEffectFromBySkillType(EnumBSMSkillType skill_type)
    {
        EnumBSMEffectFrom effect_from = EnumBSMEffectFrom.NormalSkill;
        // Leadership and Passive map to their own sources; every other skill type counts as a
        // normal skill.
        if (skill_type == EnumBSMSkillType.Leadership)
        {
            effect_from = EnumBSMEffectFrom.LeaderSkill;
        }
        else if (skill_type == EnumBSMSkillType.Passive)
        {
            effect_from = EnumBSMEffectFrom.PassiveSkill;
        }
        else
        {
            effect_from = EnumBSMEffectFrom.NormalSkill;
        }

        return effect_from;
    }
}
