/*
 * Gathers the battle scene's lookups and the messages it sends to the Lua main UI. Every lookup
 * starts from BattleDisplayManager.instance, so these methods work only after its Awake has run,
 * and the ones reading GlobalData see the current battle's data. Messages go out through
 * BroadcastToMain as an action name plus JSON text built with Json, which stores every value as a
 * float. HandleBuffDisplay is the shared path by which the state manager's buff and hp changes
 * reach each Summoner's status view.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Lookups and shared actions of the battle scene. The battle's main UI runs in Lua: what it shows is
/// handed to it as messages.
/// </summary>
public static class BattleSceneUtil
{
    public static Camera sceneCamera;

    public static Transform GetSceneRoot()
    {
        return BattleDisplayManager.instance.transform;
    }

    public static GameObject AddChild(GameObject parent, GameObject child)
    {
        // Passing false keeps the child's local position, rotation and scale, so a pooled scene
        // keeps its own layout under the new parent.
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    public static BattleCamAnimatorCtl GetBattleCamAnimatorCtl()
    {
        // Passing true finds the component even on an inactive object.
        return GetSceneRoot().GetComponentInChildren<BattleCamAnimatorCtl>(true);
    }

    public static BattleUICtl GetBattleUICtl()
    {
        return GetSceneRoot().GetComponentInChildren<BattleUICtl>(true);
    }

    /// <summary>
    /// The config of the level's scene, under scene_root.
    /// </summary>
    public static BattleSceneConfig GetBattleSceneConfig()
    {
        // Searches only below scene_root, so it finds the config of the level scene that Begin
        // placed there, or null when that scene has none.
        return GetSceneRoot().Find("scene_root").GetComponentInChildren<BattleSceneConfig>();
    }

    public static DropManager GetDropManager()
    {
        return GetSceneRoot().GetComponentInChildren<DropManager>(true);
    }

    public static float GetAnimationClipLength(Animator animator, string clip_name)
    {
        return animator.clipLength;
    }

    /// <summary>
    /// The skills of a boss or a minion as the main UI shows them: id, name and cooldown.
    /// </summary>
    public static JSONObject GetBossOrMinionSkillInfoJSONObject(BSMCard card, BDSkillGroupType group_type, List<BSMCard> minion_list, int index)
    {
        // group_type and index travel as numbers.
        JSONObject json = Json("group_type", (int)group_type, "index", index);
        JSONObject skills = new JSONObject(JSONObject.Type.ARRAY);
        foreach (BSMSkill skill in card.base_info.skill_list)
        {
            JSONObject skill_json = new JSONObject(JSONObject.Type.OBJECT);
            skill_json.AddField("skill_id", skill.skill_id);
            skill_json.AddField("skill_name", skill.skill_name);
            skill_json.AddField("cd", skill.cur_cd);
            skills.AddField(skill_json);
        }
        json.AddField("skills", skills);
        return json;
    }

    public static void SetSkillUI(JSONObject skill_info, BDSkillGroupType group_type)
    {
        BroadcastToMain("action_set_skill_ui", skill_info);
    }

    public static string GetFeatureCameraFullName(string feature_camera, bool is_player)
    {
        // The enemy side's close-up uses the same name with "_enemy" added, so "cam_a" becomes
        // "cam_a_enemy".
        return is_player ? feature_camera : feature_camera + "_enemy";
    }

    /// <summary>
    /// The close-up places of a side: the level's positions for that many fighters.
    /// </summary>
    public static List<Vector3> GetFeatureCameraPositionList(int count, bool is_player)
    {
        FloorLevelConfig config = BattleDisplayManager.instance.GlobalData.current_level_config;
        // Zero fighters gives an empty list, because no entry sits at index -1.
        if (count == 0) return new List<Vector3>();
        // Entries are indexed by fighter count minus one, so three fighters take entry 2.
        return (is_player ? config.self_position : config.enemy_position)[count - 1].list;
    }

    public static string GetLabelById(EnumLabelId id)
    {
        // The label's key is the enum's number as text; for example, Resist is read from "9203".
        return BattleDisplayManager.instance.GlobalData.static_info.doc_label[((int)id).ToString()].AsString();
    }

    public static Vector3 GetMonsterMiddlePosition(List<Vector3> position_list)
    {
        // Takes the midpoint of the first and last positions only, so the order of the list
        // matters.
        return (position_list[0] + position_list[position_list.Count - 1]) / 2f;
    }

    /// <summary>
    /// Shows each fighter's buffs on its status view.
    /// </summary>
    public static void HandleBuffDisplay(BDBuffDisplay buff_display, BattleGlobalData global_data, bool is_immediately)
    {
        foreach (BDBuffDisplay.Item item in buff_display.item_list)
        {
            Summoner summoner = global_data.GetSummonerByBattleCharacter(item.card);
            // Add and Remove switch the buff's icon on or off, looked up by the effect's name.
            if (item.change == EnumBDBuffChange.Add || item.change == EnumBDBuffChange.Remove)
            {
                summoner.ChangeBuff(DocmData.GetSkillEffectNameById(item.effect_id), item.change == EnumBDBuffChange.Add);
            }
            else if (item.change == EnumBDBuffChange.Resist || item.change == EnumBDBuffChange.SkipTurn)
            {
                // A resisted debuff or a skipped turn only shows a label and changes no hp.
                summoner.ShowBuffName(GetLabelById(item.change == EnumBDBuffChange.Resist ? EnumLabelId.Resist : EnumLabelId.SkipTurn));
            }
            else if (item.value < 0)
            {
                // Any other change is an hp change from damage or healing over time; a negative
                // value is shown as damage of its size, so -120 shows a hit of 120.
                summoner.Hitted(new HittedInfo { damageType = EnumBSMDamageType.Attack, hurt = -item.value });
            }
            else
            {
                // A zero value also lands here and is shown as a cure of 0.
                summoner.Cured(new HittedInfo { damageType = EnumBSMDamageType.Cure, hurt = item.value });
            }
        }
    }

    public static void ShowCardBattleMain()
    {
        BroadcastToMain("action_show", null);
    }

    public static void HideCardBattleMain()
    {
        BroadcastToMain("action_hide", null);
    }

    /// <summary>
    /// True when every active skill of the card has a skill show.
    /// </summary>
    public static bool IsAllNormalSkillHaveShow(List<BSMSkill> skill_list, bool is_awaken)
    {
        // An empty list, or one with no active skill, counts as every skill having a show.
        foreach (BSMSkill skill in skill_list)
        {
            if (skill.skill_type == EnumBSMSkillType.Active && SkillShowModel.GetSkillShowByBSMSkill(skill, is_awaken) == null)
            {
                return false;
            }
        }
        return true;
    }

    // Every asset ships with the build here: none waits for a download.
    public static bool IsEffectAssetDownloaded(string name)
    {
        return true;
    }

    public static bool IsModelAssetDownloaded(string name, bool is_ui, bool low_level)
    {
        return true;
    }

    public static void NotifyGuide(EnumGuideTriggerType trigger_type)
    {
        // The trigger type is sent as its number in text.
        MsgManager.BroadcastToLua(MsgHelper.Action("Guide", "action_trigger"), ((int)trigger_type).ToString());
    }

    public static void NotifyNewHandGuide()
    {
        MsgManager.BroadcastToLua(MsgHelper.Action("Guide", "action_new_hand"), string.Empty);
    }

    public static void SaveHaveSeenBossFloor(int floor_id)
    {
        // The flag is also set here, so the rest of this battle treats the boss as seen without
        // waiting for the main UI.
        BattleDisplayManager.instance.GlobalData.static_info.have_seen_boss = true;
        BroadcastToMain("action_save_have_seen_boss_floor", Json("floor_id", floor_id));
    }

    public static void SetMaskAlpha(float alpha)
    {
        BroadcastToMain("action_set_mask_alpha", Json("alpha", alpha));
    }

    /// <summary>
    /// Darkens the level's scene: 1 is its own brightness.
    /// </summary>
    public static void SetSceneDark(float darkness)
    {
        // Sets the _Brightness float on every material under scene_root, with a tween duration of
        // 0.
        LYUI.TweenAllMaterialFloat(GetSceneRoot().Find("scene_root"), "_Brightness", darkness, 0);
    }

    public static void ShowLevelIntroduce(EnumBSMDungeonType dungeon_type, int dungeon_id, int floor_id, int monster_nest_type, int monster_nest_lv, int current_level, int level_count)
    {
        BroadcastToMain("action_show_level_introduce", Json("dungeon_type", (int)dungeon_type, "dungeon_id", dungeon_id, "floor_id", floor_id,
            "monster_nest_type", monster_nest_type, "monster_nest_lv", monster_nest_lv, "current_level", current_level, "level_count", level_count));
    }

    /// <summary>
    /// Sets each status view to its card's hp.
    /// </summary>
    public static void UpdateAllCardHP(List<Summoner> player_list, List<Summoner> enemy_list, bool need_tween)
    {
        foreach (Summoner summoner in player_list.Concat(enemy_list))
        {
            // Reads current_hp from each card's battle info, so the view shows what the state
            // manager last computed.
            summoner.SetHP(summoner.battleCharacterInfo.battle_info.current_hp);
        }
    }

    // A JSON object of number fields, from name and value pairs.
    private static JSONObject Json(params object[] pairs)
    {
        JSONObject json = new JSONObject(JSONObject.Type.OBJECT);
        // Arguments come as name then value, and each value goes through Convert.ToSingle; for
        // example, Json("floor_id", 12, "alpha", 0.5f) gives {"floor_id":12,"alpha":0.5}.
        for (int i = 0; i < pairs.Length; i += 2)
        {
            json.AddField((string)pairs[i], Convert.ToSingle(pairs[i + 1]));
        }
        return json;
    }

    private static void BroadcastToMain(string action, JSONObject json)
    {
        // A call with no JSON still sends "{}", so the receiver always gets an object.
        MsgManager.BroadcastToLua(MsgHelper.Action(WarriorBattleSceneConst.CARD_BATTLE_MAIN, action), json == null ? "{}" : json.ToString());
    }
}
