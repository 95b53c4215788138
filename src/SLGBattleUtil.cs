/*
 * Turns one battle's JSON description and a config table into typed objects for a battle scene,
 * and adds small math and animation helpers. ParseSLGBattleInput reads both sides' troop lists,
 * summing unit counts, then cards, flags and timing values, with defaults for the optional timing
 * fields. ReadConfig loads the config table once through InitBaseData, which passes the parsed
 * JSON to ReadConfigCallback and its private parsers for speeds, templates, formations and
 * resources. The result is kept in a static field that later calls share, and
 * GetSLGCardSkillEffectAssetList reads from it, so the config must load before effect assets are
 * gathered. The remaining methods keep no state: distance checks, random circle points, Animator
 * playback and DOTween ease lookup.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Random = UnityEngine.Random;
using DG.Tweening;
public class SLGBattleUtil
{
    public static string shadowName = "Plane_shadow_Skin";
    /// <summary>
    /// Cache filled by the first ReadConfig call; if loading fails it stays null, so the next
    /// ReadConfig call tries the load again.
    /// </summary>
    private static SLGBattleConst s_slg_const;

    /// <summary>
    /// Builds an SLGBattleInput from one battle's JSON. Every key is read directly except
    /// template_index, the two wait_* fields and new_hand_guide, which are read only when present.
    /// Each troop array yields SLGBattleInputTroop entries plus a summed unit count for that side
    /// and phase.
    /// </summary>
    public static SLGBattleInput ParseSLGBattleInput(string input_json)
    {
        JSONObject json = new JSONObject(input_json);
        SLGBattleInput res = new SLGBattleInput();
        res.attacker_card_type = json["attacker_card_type"].AsInt();
        res.defender_card_type = json["defender_card_type"].AsInt();
        res.has_wall = json["has_wall"].AsBool();
        res.is_rally_war = json["is_rally_war"].AsBool();
        res.is_real_battle = json["is_real_battle"].AsBool();
        res.attacker_attack = json["attacker_attack"].AsLong();
        res.attacker_life = json["attacker_life"].AsLong();
        res.defender_attack = json["defender_attack"].AsLong();
        res.defender_life = json["defender_life"].AsLong();
        res.attacker_general_captured = json["attacker_general_captured"].AsBool();
        res.defender_general_captured = json["defender_general_captured"].AsBool();
        res.player_is_attacker = json["player_is_attacker"].AsBool();
        // When the field is absent, template_index keeps whatever value SLGBattleInput gives it by
        // default.
        if (json.HasField("template_index"))
        {
            res.template_index = json["template_index"].AsInt();
        }
        // One counter is reused for all four troop arrays and reset to zero after each total is
        // stored; for example begin entries with m_num 100 and 250 give a begin total of 350.
        int total_troop = 0;
        int arrary_count = 0;
        arrary_count = json["attacker_troop_begin"].AsArray().Count;
        for (int i = 0, iMax = arrary_count; i < iMax; i++)
        {
            JSONObject troop = json["attacker_troop_begin"][i];
            int id = troop["m_id"].AsInt();
            int num = troop["m_num"].AsInt();
            int tier = troop["m_tier"].AsInt();
            // Category codes go through ParseTroopType, so an unknown code is stored as Infantry.
            TroopType type = ParseTroopType(troop["m_category"].AsInt());
            res.attacker_begin.Add(new SLGBattleInputTroop(id, num, type, tier));
            total_troop += num;
        }
        res.attacker_begin_total_num = total_troop;
        total_troop = 0;
        arrary_count = json["attacker_troop_end"].AsArray().Count;
        for (int i = 0, iMax = arrary_count; i < iMax; i++)
        {
            JSONObject troop = json["attacker_troop_end"][i];
            int id = troop["m_id"].AsInt();
            int num = troop["m_num"].AsInt();
            int tier = troop["m_tier"].AsInt();
            TroopType type = ParseTroopType(troop["m_category"].AsInt());
            res.attacker_end.Add(new SLGBattleInputTroop(id, num, type, tier));
            total_troop += num;
        }
        res.attacker_end_total_num = total_troop;
        total_troop = 0;
        arrary_count = json["defender_troop_begin"].AsArray().Count;
        for (int i = 0, iMax = arrary_count; i < iMax; i++)
        {
            JSONObject troop = json["defender_troop_begin"][i];
            int id = troop["m_id"].AsInt();
            int num = troop["m_num"].AsInt();
            int tier = troop["m_tier"].AsInt();
            TroopType type = ParseTroopType(troop["m_category"].AsInt());
            res.defender_begin.Add(new SLGBattleInputTroop(id, num, type, tier));
            total_troop += num;
        }
        res.defender_begin_total_num = total_troop;
        total_troop = 0;
        arrary_count = json["defender_troop_end"].AsArray().Count;
        for (int i = 0, iMax = arrary_count; i < iMax; i++)
        {
            JSONObject troop = json["defender_troop_end"][i];
            int id = troop["m_id"].AsInt();
            int num = troop["m_num"].AsInt();
            int tier = troop["m_tier"].AsInt();
            TroopType type = ParseTroopType(troop["m_category"].AsInt());
            res.defender_end.Add(new SLGBattleInputTroop(id, num, type, tier));
            total_troop += num;
        }
        res.defender_end_total_num = total_troop;
        res.is_attacker_win = json["is_attacker_win"].AsBool();
        // Defaults of 2 and 0.5 are set first and then replaced only by values present in the
        // JSON.
        res.wait_show_battle_result = 2;
        res.wait_end_battle_after_show_result = 0.5f;
        if (json.HasField("wait_show_battle_result"))
        {
            res.wait_show_battle_result = json["wait_show_battle_result"].AsFloat();
        }
        if (json.HasField("wait_end_battle_after_show_result"))
        {
            res.wait_end_battle_after_show_result = json["wait_end_battle_after_show_result"].AsFloat();
        }
        res.low_level_slg_battle_character = json["low_level_slg_battle_character"].AsBool();
        arrary_count = json["attacker_card_list"].AsArray().Count;
        for (int i = 0, iMax = arrary_count; i < iMax; i++)
        {
            JSONObject jsonCard = json["attacker_card_list"][i];
            // Cards are stored as plain integers, in JSON order.
            res.attaker_card_list.Add(jsonCard.AsInt());
        }
        arrary_count = json["defender_card_list"].AsArray().Count;
        for (int i = 0, iMax = arrary_count; i < iMax; i++)
        {
            JSONObject jsonCard = json["defender_card_list"][i];
            res.defender_card_list.Add(jsonCard.AsInt());
        }
        if (json.HasField("new_hand_guide"))
        {
            res.newHandGuide = SLGBattleInputNewHandGuide.ParseData(json["new_hand_guide"]);
        }
        return res;
    }
    /// <summary>
    /// Maps category codes 0 to 3 to troop types; any other value, including a negative one, falls
    /// back to Infantry.
    /// </summary>
    public static TroopType ParseTroopType(int type)
    {
        switch (type)
        {
            case 0: return TroopType.Infantry;
            case 1: return TroopType.Archer;
            case 2: return TroopType.Calvary;
            case 3: return TroopType.Siege;
            default: return TroopType.Infantry;
        }
    }

        #region SLGBattle 配置相关
    /// <summary>
    /// The first call parses the table; every later call returns the same cached object until a
    /// load succeeds.
    /// </summary>
    public static SLGBattleConst ReadConfig()
    {
        if (s_slg_const == null)
        {
            s_slg_const = InitBaseData("op_slg_config");
        }
        return s_slg_const;
    }

    /// <summary>
    /// Each failing step (missing table, missing bytes, invalid JSON) logs an error and returns
    /// null without touching the cache.
    /// </summary>
    public static SLGBattleConst InitBaseData(string table_name)
    {
        TableItem table = Database.GetTable(table_name);
        if (table == null)
        {
            Debug.LogError(table_name + " no exist");
            return null;
        }
        var buff = table.m_data;
        if (buff == null)
        {
            Debug.LogError(table_name + " bytes no exist");
            return null;
        }

        JSONObject json = new JSONObject(buff,false);
        if (!JSONObject.IsValid(json))
        {
            Debug.LogError(table_name + "json invalid");
            return null;
        }
        // The raw bytes are dropped after a successful parse, so a second InitBaseData call on the
        // same table would take the missing-bytes branch and return null.
        table.m_data = null;

        return ReadConfigCallback(json);
    }

    /// <summary>
    /// Returns the resource name only when the type exists in the dictionary and its class is
    /// Effect; otherwise it returns null and adds nothing. The Contains check keeps the list free
    /// of duplicates.
    /// </summary>
    private static string GetAndAddAssetPath(int resourceType, ref Dictionary<int, SLGBattleResourceConfig> resourceConfigDict, ref List<string> assetPathList)
    {
        SLGBattleResourceConfig curConfig;
        string assetPath = null;
        if (resourceConfigDict.TryGetValue(resourceType,out curConfig) && curConfig.m_class == SLGBattleResourceClass.Effect)
        {
            assetPath = curConfig.m_name;
        }
        if (assetPath!=null && !assetPathList.Contains(assetPath))
        {
            assetPathList.Add(assetPath);
        }
        return assetPath;
    }

    /// <summary>
    /// For each card id, every skill's optional skill, release and trajectory effect types are
    /// mapped to Effect asset paths. Example: two cards whose skills both use effect type 5 add
    /// that path only once. It relies on ReadConfig having loaded the card and resource config.
    /// </summary>
    public static string[] GetSLGCardSkillEffectAssetList(int[] cardTypeIdList)
    {
        // slgresource.json中有资源路径的资源类型
        List<string> nameList = new List<string>();

        SLGBattleConst constValue = SLGBattleUtil.ReadConfig();
        SLGBattleCardConfig cardConfig = constValue.slg_card_config;
        var resourceConfigDict = constValue.resource_config;

        for (int cardTypeIdx = 0; cardTypeIdx < cardTypeIdList.Length; cardTypeIdx++)
        {
            int cardId = cardTypeIdList[cardTypeIdx];
            CardAIInfo cardInfo = cardConfig.GetCardAIInfo(cardId);
            for (int skillIdx = 0; skillIdx < cardInfo.CardAISkills.Count; skillIdx++)
            {
                CardAISkill skill = cardInfo.CardAISkills[skillIdx];
                if (skill.SkillEffect != null)
                {
                    int skillEffectType = skill.SkillEffect.m_type;
                    GetAndAddAssetPath(skillEffectType, ref resourceConfigDict, ref nameList);
                }
                if (skill.ReleaseEffect != null)
                {
                    int releaseEffectType = skill.ReleaseEffect.m_type;
                    GetAndAddAssetPath(releaseEffectType, ref resourceConfigDict, ref nameList);
                }
                if (skill.TrajectoryEffect != null)
                {
                    int trajectoryEffectType = skill.TrajectoryEffect.m_type;
                    GetAndAddAssetPath(trajectoryEffectType, ref resourceConfigDict, ref nameList);
                }
            }
        }

        return nameList.ToArray();
    }


    /// <summary>
    /// Copies the scalar settings first, then fills the per-troop-type dictionaries and nested
    /// sections. Dictionary.Add throws ArgumentException when two entries map to the same troop
    /// type, and that includes an unknown code, which becomes Infantry next to a real code 0.
    /// </summary>
    private static SLGBattleConst ReadConfigCallback(JSONObject json)
    {
        SLGBattleConst config = new SLGBattleConst();
        config.min_end_time = json["min_end_time"].AsInt();
        config.max_end_time = json["max_end_time"].AsInt();
        config.min_wall_fall_time = json["min_wall_fall_time"].AsInt();
        config.max_wall_fall_time = json["max_wall_fall_time"].AsInt();
        config.infantry_attack_range = json["infantry_attack_range"].AsFloat();
        config.calvary_attack_range = json["calvary_attack_range"].AsFloat();
        config.range_attack_range = json["range_attack_range"].AsFloat();
        config.siege_attack_range = json["siege_attack_range"].AsFloat();
        config.wall_attack_interval = json["wall_attack_interval"].AsFloat();
        config.wall_attack_range = json["wall_attack_range"].AsFloat();
        // These three vectors use the [x, y, z] array form read by ParseJsonVector.
        config.symmetric_center = ParseJsonVector(json["symmetric_center"]);
        config.attacker_cheer_pos = ParseJsonVector(json["attacker_cheer_pos"]);
        config.defender_cheer_pos = ParseJsonVector(json["defender_cheer_pos"]);
        config.add_buff_zone_radius = json["buff_zone_radius"].AsFloat();
        config.troop_blood_tween_time = json["troop_blood_tween_time"].AsFloat();
        config.wall_blood_tween_time = json["wall_blood_tween_time"].AsFloat();
        config.moral_tween_time = json["moral_tween_time"].AsFloat();
        config.wall_blood_change_count_min = json["wall_blood_change_count_min"].AsInt();
        config.wall_blood_change_count_max = json["wall_blood_change_count_max"].AsInt();
        config.one_ace_wall_blood_change_count_min = json["one_ace_wall_blood_change_count_min"].AsInt();
        config.one_ace_wall_blood_change_count_max = json["one_ace_wall_blood_change_count_max"].AsInt();
        config.wall_blood_lose_per_time_min = json["wall_blood_lose_per_time_min"].AsFloat();
        config.wall_blood_lose_per_time_max = json["wall_blood_lose_per_time_max"].AsFloat();
        config.one_ace_wall_blood_lose_per_time_min = json["one_ace_wall_blood_lose_per_time_min"].AsFloat();
        config.one_ace_wall_blood_lose_per_time_max = json["one_ace_wall_blood_lose_per_time_max"].AsFloat();
        config.one_ace_min_time = json["one_ace_min_time"].AsFloat();
        config.one_ace_basic_time = json["one_ace_basic_time"].AsFloat();
        config.troop_die_ratio = json["troop_die_ratio"].AsFloat();
        // Each of these speed arrays holds {type, speed} objects, and each gives a dictionary
        // keyed by troop type.
        JSONObject walkSpeedArray = json["walk_speed"];
        int arrayCountWalk = walkSpeedArray.AsArray().Count;
        for (int i = 0, iMax = arrayCountWalk; i < iMax; i++)
        {
            JSONObject troopSpeed = walkSpeedArray[i];
            int seed_type = troopSpeed["type"].AsInt();
            float speed = troopSpeed["speed"].AsFloat();
            config.walk_speed_dict.Add(ParseTroopType(seed_type), speed);
        }
        JSONObject chargeSpeedArray = json["charge_speed"];
        int arrayCount = chargeSpeedArray.AsArray().Count;
        for (int i = 0, iMax = arrayCount; i < iMax; i++)
        {
            JSONObject troopSpeed = chargeSpeedArray[i];
            int seed_type = troopSpeed["type"].AsInt();
            float speed = troopSpeed["speed"].AsFloat();
            config.charge_speed_dict.Add(ParseTroopType(seed_type), speed);
        }
        JSONObject retreat_speedArray = json["retreat_speed"];
        int retreat_arrayCount = retreat_speedArray.AsArray().Count;
        for (int i = 0, iMax = retreat_arrayCount; i < iMax; i++)
        {
            JSONObject troopSpeed = retreat_speedArray[i];
            int seed_type = troopSpeed["type"].AsInt();
            float speed = troopSpeed["speed"].AsFloat();
            config.retreat_speed_dict.Add(ParseTroopType(seed_type), speed);
        }
        // Each entry gives one RangeConfig per troop type, holding its shot time, flight time, arc
        // height and spawn height.
        JSONObject paramArray = json["range_shoot_anim_param"];
        int paramArrayCount = paramArray.AsArray().Count;
        for (int i = 0, iMax = paramArrayCount; i < iMax; i++)
        {
            JSONObject param = paramArray[i];
            TroopType type = ParseTroopType(param["type"].AsInt());
            float time = param["time"].AsFloat();
            float fly_time = param["fly_time"].AsFloat();
            float max_height = param["max_height"].AsFloat();
            float spawn_height = param["spawn_height"].AsFloat();
            config.range_shoot_anim_param_dict.Add(type, new RangeConfig(type, time, fly_time, max_height, spawn_height));
        }
        JSONObject fightForceLevelList = json["general_enhance_troop_morale_time"];
        // Entries are counted with keys_count, and only the first two elements of each entry are
        // kept as a two-element list.
        for (int i = 0, iMax = fightForceLevelList.keys_count; i < iMax; i++)
        {
            JSONObject temp = fightForceLevelList[i];
            List<int> temp1 = new List<int>() { temp[0].AsInt(), temp[1].AsInt() };//战力等级， ms
            config.general_enhance_troop_morale_time.Add(temp1);
        }

        // Parsed before the card config; GetAndAddAssetPath later looks up effect types in this
        // dictionary.
        config.resource_config = ParseResourceConfig(json["resource"]);

        // Both helpers write straight into the config object that is passed to them.
        ParseTemplateConfig(json["template"], ref config);
        ParseFormationConfig(json["formation"], ref config);

        config.slg_editor_data = SLGEditorData.ParseData(json["edit_data"]);
        config.slg_card_config = SLGBattleCardConfig.ParseData(json["card_config"]);

        // The arrayCount variable from the charge speed loop is reused here for the scale and
        // interval arrays.
        arrayCount = json["troop_scale"].AsArray().Count;
        for (int i = 0, iMax = arrayCount; i < iMax; i++)
        {
            JSONObject p = json["troop_scale"][i];
            int type = p["type"].AsInt();
            float scale_vale = p["scale_vale"].AsFloat();
            config.troop_scale_dict.Add(ParseTroopType(type), scale_vale);
        }

        arrayCount = json["troop_attaker_interval"].AsArray().Count;
        for (int i = 0, iMax = arrayCount; i < iMax; i++)
        {
            JSONObject p = json["troop_attaker_interval"][i];
            int type = p["type"].AsInt();
            float scale_vale = p["interval"].AsFloat();
            config.troop_attaker_interval_dict.Add(ParseTroopType(type), scale_vale);
        }

        // Each of the four position lists is a sequence of [x, y, z] arrays.
        config.attacker_general_position = ParseVectorList(json["attacker_general_postion"]);
        config.attacker_general_ipad_position = ParseVectorList(json["attacker_general_ipad_postion"]);
        config.defender_general_position = ParseVectorList(json["defender_general_postion"]);
        config.defender_general_ipad_position = ParseVectorList(json["defender_general_ipad_postion"]);
        config.slg_camera_config = SLGBattleCameraConfig.ParseData(json["camera_config"]);
        config.slg_troop_die_animation = SLGBattleTroopDieAniamtion.ParseData(json["troop_die_animation"]);
        return config;
    }

    /// <summary>
    /// Uses keys_count as the element count and parses each element by index as [x, y, z]; empty
    /// input gives an empty list.
    /// </summary>
    private static List<Vector3> ParseVectorList(JSONObject json)
    {
        List<Vector3> res = new List<Vector3>();
        for (int i = 0, iMax = json.keys_count; i < iMax; i++)
        {
            JSONObject p = json[i];
            res.Add(ParseJsonVector(p));
        }
        return res;
    }

    /// <summary>
    /// Builds a list of template groups; each inner list holds templates with a min/max range and a
    /// per-troop-type model count taken from model_num. The outer list is always replaced, even
    /// when the JSON array is empty.
    /// </summary>
    private static void ParseTemplateConfig(JSONObject json, ref SLGBattleConst slg_const)
    {
        slg_const.template_list = new List<List<SLGBattleTemplate>>();
        List<SLGBattleTemplate> singleList = null;
        int arrayCount = json.AsArray().Count;
        for (int i = 0, iMax = arrayCount; i < iMax; i++)
        {
            singleList = new List<SLGBattleTemplate>();
            slg_const.template_list.Add(singleList);

            JSONObject subJson = json[i];

            int subArrayCount = subJson.AsArray().Count;
            for (int j = 0, jMax = subArrayCount; j < jMax; j++)
            {
                int min = subJson[j]["min"].AsInt();
                int max = subJson[j]["max"].AsInt();
                SLGBattleTemplate template = new SLGBattleTemplate(min, max);
                JSONObject numJson = subJson[j]["model_num"];
                int numArrayCount = numJson.AsArray().Count;
                for (int k = 0, kMax = numArrayCount; k < kMax; k++)
                {
                    JSONObject numObj = numJson[k];
                    TroopType type = ParseTroopType(numObj["type"].AsInt());
                    int num = numObj["num"].AsInt();
                    // A second entry for the same troop type makes Add throw; the exception is
                    // caught, so the first value wins. Example: entries {type 0, num 3} and {type
                    // 9, num 5} both map to Infantry, which keeps 3.
                    try {
                        template.m_model_num_dict.Add(type, num);
                    } catch (Exception) {
                    }
                }
                singleList.Add(template);
            }
        }
    }

    /// <summary>
    /// Creates one formation per troop type from lists of center points and relative positions
    /// given as {x, y, z} objects. Add throws if two entries resolve to the same troop type.
    /// </summary>
    private static void ParseFormationConfig(JSONObject json, ref SLGBattleConst slg_const)
    {
        int arrayCount = json.AsArray().Count;
        for (int i = 0, iMax = arrayCount; i < iMax; i++)
        {
            JSONObject obj = json[i];
            TroopType type = ParseTroopType(obj["type"].AsInt());
            SLGBattleFormation format = new SLGBattleFormation();
            int obj1ArrayCount = obj["center"].AsArray().Count;
            for (int j = 0, jMax = obj1ArrayCount; j < jMax; j++)
            {
                format.m_center_list.Add(ParseJsonRealVector(obj["center"][j]));
            }
            int obj2ArrayCount = obj["relative_pos"].AsArray().Count;
            for (int j = 0, jMax = obj2ArrayCount; j < jMax; j++)
            {
                format.m_relative_pos_list.Add(ParseJsonRealVector(obj["relative_pos"][j]));
            }
            slg_const.formation_config_dict.Add(type, format);
        }
    }

    /// <summary>
    /// Keys resources by their type number, so a repeated type makes Add throw. Double quotes are
    /// removed from the name, so a value that was stored with surrounding quotes comes out bare.
    /// </summary>
    private static Dictionary<int, SLGBattleResourceConfig> ParseResourceConfig(JSONObject json)
    {
        Dictionary<int, SLGBattleResourceConfig> res = new Dictionary<int, SLGBattleResourceConfig>();
        int arrayCount = json.AsArray().Count;
        for (int i = 0, iMax = arrayCount; i < iMax; i++)
        {
            JSONObject p = json[i];
            string resource = (p["name"].AsString()).Replace("\"", string.Empty);
            int type = p["type"].AsInt();
            SLGBattleResourceClass res_class = ParseResourceClass(p["class"].AsInt());
            float duration = p["duration"].AsFloat();
            SLGBattleResourceConfig res_config = new SLGBattleResourceConfig(resource, type, res_class, duration);
            res.Add(type, res_config);
        }
        return res;
    }
    
    /// <summary>
    /// Maps codes 0 to 2; any other code becomes Effect, which makes that resource eligible for
    /// GetAndAddAssetPath.
    /// </summary>
    public static SLGBattleResourceClass ParseResourceClass(int inClass)
    {
        switch (inClass)
        {
            case 0: return SLGBattleResourceClass.Effect;
            case 1: return SLGBattleResourceClass.Prefab;
            case 2: return SLGBattleResourceClass.SLGBattleModel;
            default: return SLGBattleResourceClass.Effect;
        }
    }

    /// <summary>
    /// Reads a vector stored as a three-element array; json[0], json[1] and json[2] become x, y and
    /// z.
    /// </summary>
    internal static Vector3 ParseJsonVector(JSONObject json)
    {
        return new Vector3(json[0].AsFloat(), json[1].AsFloat(), json[2].AsFloat());
    }

    /// <summary>
    /// Reads a vector stored as an object with x, y and z keys, the form used by formation data.
    /// </summary>
    internal static Vector3 ParseJsonRealVector(JSONObject json)
    {
        return new Vector3(json["x"].AsFloat(), json["y"].AsFloat(), json["z"].AsFloat());
    }

    /// <summary>
    /// Halves the value; a movement speed of 4 gives an animation speed of 2.
    /// </summary>
    public static float ToAnimSpeed(float speed)
    {
        return speed * 0.5f;
    }

    /// <summary>
    /// Infantry and Calvary count as melee; Archer and Siege do not.
    /// </summary>
    public static bool IsMelee(TroopType type)
    {
        return type == TroopType.Infantry || type == TroopType.Calvary;
    }

    /// <summary>
    /// With restart set, layer 0 always plays from the start. Otherwise the state restarts only
    /// when a different state is current or the current one has reached 95% of its normalized time,
    /// so calling this every frame does not keep resetting a clip in progress. The speed is applied
    /// to the whole Animator in every case.
    /// </summary>
    public static void PlayAnimState(Animator animator, string state_name, bool restart = false, float speed = 1)
    {
        if (restart)
        {
            animator.Play(state_name, 0, 0);
        }
        else
        {
            if (!animator.GetCurrentAnimatorStateInfo(0).IsName(state_name) || animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.95f)
            {
                animator.Play(state_name, 0, 0);
            }
        }
        animator.speed = speed;
    }

    /// <summary>
    /// Compares squared distance with 1, so it is true within one unit; (0,0,0) against (0.6,0,0.6)
    /// gives 0.72, which is true.
    /// </summary>
    public static bool ArriveAt(Vector3 trans_pos, Vector3 target)
    {
        float min_distance_sqr = SqrDistance(trans_pos, target);
        return min_distance_sqr < 1;
    }

    /// <summary>
    /// Returns the squared distance and skips the square root; callers compare it with squared
    /// thresholds.
    /// </summary>
    public static float SqrDistance(Vector3 a, Vector3 b)
    {
        float x_2 = (a.x - b.x);
        float y_2 = (a.y - b.y);
        float z_2 = (a.z - b.z);
        return x_2 * x_2 + y_2 * y_2 + z_2 * z_2;
    }

    /// <summary>
    /// Picks a uniform angle and returns a point on a circle of the given radius in the XZ plane
    /// with y set to 0; sine gives x and cosine gives z, so an angle of 90 degrees gives (radius,
    /// 0, 0).
    /// </summary>
    public static Vector3 GenerateRandomCircle(float radius)
    {
        float randomAngle = Random.Range(0f, 360f) * Mathf.Deg2Rad;
        float row = (Mathf.Sin(randomAngle) ) * radius;
        float col = (Mathf.Cos(randomAngle)) * radius;
        Vector3 result = new Vector3(row, 0, col);
        return result;
    }

	/// <summary>
	/// Switches every Animator under root, inactive ones included, between unscaled and normal
	/// time. It then removes every existing ParticleIgnoreTimeScale in the hierarchy and adds one
	/// to root only when ignore is true. Object.Destroy takes effect at the end of the frame.
	/// </summary>
	public static void SetAnimationIgnoreTimeScale(GameObject root, bool ignore)
	{
		Animator[] animators = root.GetComponentsInChildren<Animator>(true);
		for (int i = 0; i < animators.Length; ++i)
		{
			animators[i].updateMode = ignore ? AnimatorUpdateMode.UnscaledTime : AnimatorUpdateMode.Normal;
		}
		ParticleIgnoreTimeScale[] remove_components = root.GetComponentsInChildren<ParticleIgnoreTimeScale>(true);
		for (int i = 0; i < remove_components.Length; ++i)
		{
			UnityEngine.Object.Destroy(remove_components[i]);
		}
		if (ignore)
		{
		   root.AddComponent<ParticleIgnoreTimeScale>();
		}
    }

    /// <summary>
    /// Returns the midpoint of the two world positions.
    /// </summary>
    public static Vector3 CenterOfTwoTransform(Transform t1,Transform t2)
    {
        Vector3 result = t1.position + t2.position;
        return result *0.5f;
    }

    /// <summary>
    /// Scans the Animator's parameters in order with a case-sensitive name match, and returns false
    /// when there are none.
    /// </summary>
    public static bool IsAniamtorHasParameter(string paramName, Animator animator)
    {
        foreach (var param in animator.parameters)
        {
            if(param.name == paramName)
            {
                return true;
            }
        }
        return false;
    }

	/// <summary>
	/// Matches the string against each Ease member name, case-sensitive; "OutQuad" gives
	/// Ease.OutQuad, while "outquad" or an unknown name falls back to Ease.Linear.
	/// </summary>
	public static Ease GetEnumValue(string val)
	{
		Array values = Enum.GetValues(typeof(Ease));
		foreach (Ease item in values)
		{
			if (val.Equals(item.ToString()))
			{
				return item;
			}
		}
		return Ease.Linear;
	}
    #endregion
}
