/*
 * Loads battle configuration tables from the Database on first use, parses their JSON into typed
 * dictionaries, and serves lookups by id. CardBattleConfigBaseData does the loading and records
 * which tables have succeeded. The static CardBattleConfigData wraps one shared instance, and each
 * of its getters calls InitBaseData for its own table before reading it. Because of that, lookups
 * work without the PreLoad calls, which only move the parsing earlier.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CardBattleConfigBaseData
{
    /// <summary>
    /// Names of tables that parsed successfully. InitBaseData returns true for these at once and
    /// does not read them again.
    /// </summary>
    public HashSet<string> m_has_init_set = new HashSet<string>();

    /// <summary>
    /// A list of scenario names parsed straight from a JSON array.
    /// </summary>
    public struct WarriorFloorScenario : BaseData
    {
        public List<string> scenario_list;

        public bool TryParse(JSONObject json)
        {
            return BaseDataUtil.TryParse(json, out scenario_list);
        }

        public override string ToString()
        {
            return BaseDataUtil.ToJson(scenario_list).ToString();
        }
    }

    /// <summary>
    /// Maps floor keys to their scenario lists; GetFloorScenario only reads the entry under key -1.
    /// </summary>
    public struct WarriorCopyScenario : BaseData
    {
        public Dictionary<int, WarriorFloorScenario> floor_scenario_dict;

        public bool TryParse(JSONObject json)
        {
            return BaseDataUtil.TryParse<WarriorFloorScenario>(json, out floor_scenario_dict);
        }

        public override string ToString()
        {
            return BaseDataUtil.ToJson(floor_scenario_dict).ToString();
        }
    }

    public Dictionary<string, SkillShow> skill_show_dict;
    public Dictionary<int, FloorConfig> dungeon_config_dict;
    public Dictionary<int, WarriorCopyScenario> warrior_copy_scenario;

    public Dictionary<int, EffectInfo> general_effect_dict;
    public Dictionary<int, EffectInfo> default_effect_dict;

    /// <summary>
    /// For a table not yet loaded, this fetches the table bytes, checks the JSON, and parses into
    /// the dictionary chosen by table name. An unknown table name returns false without logging and
    /// leaves the bytes in place.
    /// </summary>
    public bool InitBaseData(string table_name)
    {
        if (m_has_init_set.Contains(table_name))
        {
            return true;
        }

        TableItem item = Database.GetTable(table_name);
        if (item == null)
        {
            Debug.LogError(table_name + " no exist");
            return false;
        }
        byte[] bytes = item.m_data;
        if (bytes == null)
        {
            Debug.LogError(table_name + " bytes no exist");
            return false;
        }

        JSONObject json = new JSONObject(bytes, false);
        if (!JSONObject.IsValid(json))
        {
            Debug.LogError(table_name + "json invalid");
            return false;
        }

        bool is_success = false;

        switch (table_name)
        {
            case "op_skill_show":
                is_success = BaseDataUtil.TryParse(json, out skill_show_dict);
                break;
            case "op_dungeon_config":
                is_success = BaseDataUtil.TryParse(json, out dungeon_config_dict);
                break;
            case "op_dungeon_scene":
                is_success = BaseDataUtil.TryParse(json, out warrior_copy_scenario);
                break;
            case "op_general_effect":
                is_success = BaseDataUtil.TryParse(json, out general_effect_dict);
                break;
            case "op_default_skill_effect":
                is_success = BaseDataUtil.TryParse(json, out default_effect_dict);
                break;
            default:
                return false;
        }

        if (is_success)
        {
            m_has_init_set.Add(table_name);
        }

        item.m_data = null;
        return is_success;
    }
}

public static class CardBattleConfigData
{
    public static void PreLoadSkillShow()
    {
        m_base_data.InitBaseData("op_skill_show");
    }

    public static void PreLoadGeneralEffect()
    {
        m_base_data.InitBaseData("op_general_effect");
    }

    public static void PreLoadDefaultEffect()
    {
        m_base_data.InitBaseData("op_default_skill_effect");
    }

    /// <summary>
    /// Tries the awakened key first, which is the id with "A" appended, and then the plain id. For
    /// id 1203 with is_awaken true it tries "1203A" and then "1203"; with is_awaken false both
    /// tries use "1203". On a miss, skill_show stays a new default SkillShow.
    /// </summary>
    public static bool TryGetSkillShowById(int id, bool is_awaken, out SkillShow skill_show)
    {
        skill_show = new SkillShow();

        if (m_base_data.InitBaseData("op_skill_show"))
        {
            string key = id.ToString() + (is_awaken ? "A" : string.Empty);

            if (m_base_data.skill_show_dict.ContainsKey(key))
            {
                skill_show = m_base_data.skill_show_dict[key];
                return true;
            }

            key = id.ToString();
            if (m_base_data.skill_show_dict.ContainsKey(key))
            {
                skill_show = m_base_data.skill_show_dict[key];
                return true;
            }

            return false;
        }
        return false;
    }

    /// <summary>
    /// On failure, config is a default FloorConfig, so its level_config_list is null.
    /// </summary>
    public static bool TryGetDungeonConfigById(int id, out FloorConfig config)
    {
        config = new FloorConfig();
        if (m_base_data.InitBaseData("op_dungeon_config") && m_base_data.dungeon_config_dict.ContainsKey(id))
        {
            config = m_base_data.dungeon_config_dict[id];
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null only when the table fails to load. An unknown dungeon id falls back to dungeon
    /// 1's entry, and both cases read the floor keyed -1. The table must therefore contain dungeon
    /// 1, and every dungeon used must have a -1 floor, because both are indexed directly.
    /// </summary>
    public static List<string> GetFloorScenario(int dungeon_id)
    {
        if (!m_base_data.InitBaseData("op_dungeon_scene"))
        {
            return null;
        }

        if (m_base_data.warrior_copy_scenario.ContainsKey(dungeon_id))
        {
            return m_base_data.warrior_copy_scenario[dungeon_id].floor_scenario_dict[-1].scenario_list;
        }
        return m_base_data.warrior_copy_scenario[1].floor_scenario_dict[-1].scenario_list;
    }

    /// <summary>
    /// Returns null when the table fails to load or has no entry for id; GetDefaultEffectById
    /// follows the same pattern with its own table.
    /// </summary>
    public static EffectInfo GetGeneralEffectById(int id)
    {
        if (m_base_data.InitBaseData("op_general_effect") && m_base_data.general_effect_dict.ContainsKey(id))
        {
            return m_base_data.general_effect_dict[id];
        }
        return null;
    }

    public static EffectInfo GetDefaultEffectById(int id)
    {
        if (m_base_data.InitBaseData("op_default_skill_effect") && m_base_data.default_effect_dict.ContainsKey(id))
        {
            return m_base_data.default_effect_dict[id];
        }
        return null;
    }

    /// <summary>
    /// The single shared instance; once a table is parsed, its dictionary stays cached here for the
    /// life of the process.
    /// </summary>
    private static CardBattleConfigBaseData m_base_data = new CardBattleConfigBaseData();
}
