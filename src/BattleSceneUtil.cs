using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Lookups and shared actions of the battle scene.
/// </summary>
public static class BattleSceneUtil
{
    public static Camera sceneCamera;

    public static Transform GetSceneRoot()
    {
        throw new NotImplementedException();
    }

    public static GameObject AddChild(GameObject parent, GameObject child)
    {
        throw new NotImplementedException();
    }

    public static BattleCamAnimatorCtl GetBattleCamAnimatorCtl()
    {
        throw new NotImplementedException();
    }

    public static BattleUICtl GetBattleUICtl()
    {
        throw new NotImplementedException();
    }

    public static BattleSceneConfig GetBattleSceneConfig()
    {
        throw new NotImplementedException();
    }

    public static DropManager GetDropManager()
    {
        throw new NotImplementedException();
    }

    public static float GetAnimationClipLength(Animator animator, string clip_name)
    {
        throw new NotImplementedException();
    }

    public static JSONObject GetBossOrMinionSkillInfoJSONObject(BSMCard card, BDSkillGroupType group_type, List<BSMCard> minion_list, int index)
    {
        throw new NotImplementedException();
    }

    public static void SetSkillUI(JSONObject skill_info, BDSkillGroupType group_type)
    {
        throw new NotImplementedException();
    }

    public static string GetFeatureCameraFullName(string feature_camera, bool is_player)
    {
        throw new NotImplementedException();
    }

    public static List<Vector3> GetFeatureCameraPositionList(int count, bool is_player)
    {
        throw new NotImplementedException();
    }

    public static string GetLabelById(EnumLabelId id)
    {
        throw new NotImplementedException();
    }

    public static Vector3 GetMonsterMiddlePosition(List<Vector3> position_list)
    {
        throw new NotImplementedException();
    }

    public static void HandleBuffDisplay(BDBuffDisplay buff_display, BattleGlobalData global_data, bool is_immediately)
    {
        throw new NotImplementedException();
    }

    public static void ShowCardBattleMain()
    {
        throw new NotImplementedException();
    }

    public static void HideCardBattleMain()
    {
        throw new NotImplementedException();
    }

    public static bool IsAllNormalSkillHaveShow(List<BSMSkill> skill_list, bool is_awaken)
    {
        throw new NotImplementedException();
    }

    public static bool IsEffectAssetDownloaded(string name)
    {
        throw new NotImplementedException();
    }

    public static bool IsModelAssetDownloaded(string name, bool is_ui, bool low_level)
    {
        throw new NotImplementedException();
    }

    public static void NotifyGuide(EnumGuideTriggerType trigger_type)
    {
        throw new NotImplementedException();
    }

    public static void NotifyNewHandGuide()
    {
        throw new NotImplementedException();
    }

    public static void SaveHaveSeenBossFloor(int floor_id)
    {
        throw new NotImplementedException();
    }

    public static void SetMaskAlpha(float alpha)
    {
        throw new NotImplementedException();
    }

    public static void SetSceneDark(float darkness)
    {
        throw new NotImplementedException();
    }

    public static void ShowLevelIntroduce(EnumBSMDungeonType dungeon_type, int dungeon_id, int floor_id, int monster_nest_type, int monster_nest_lv, int current_level, int level_count)
    {
        throw new NotImplementedException();
    }

    public static void UpdateAllCardHP(List<Summoner> player_list, List<Summoner> enemy_list, bool need_tween)
    {
        throw new NotImplementedException();
    }
}
