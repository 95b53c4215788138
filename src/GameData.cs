/*
 * Lazily loads protobuf config tables from byte blobs served by Database.GetTable and caches them
 * in static fields, and builds id-keyed dictionaries over their lists for lookups by id. A
 * separate set of timing getters parses a JSON TextAsset from Unity Resources into a BattleTime on
 * first use. Every table getter goes through InitPBTable, which returns at once when its cache is
 * non-null, so each table is parsed once. The ByID lookups build their dictionary through the same
 * guard. PreLoad forces all of this up front. Init nulls every cache, so the next access reads the
 * tables again.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameData
{
    /// <summary>
    /// Parsed table caches. Null means "not loaded yet", which is the condition InitPBTable tests
    /// before reading anything.
    /// </summary>
    private static game_main.game_skill_effect m_game_skill_effect = null;
    private static game_main.game_card m_game_card;
    private static game_main.game_card_skill m_game_card_skill;
    private static game_main.game_battle_const m_game_battle_const;
    private static game_main.game_card_ability m_game_card_abillity;
    /// <summary>
    /// Filled by InitBattleTimeJSON on the first call to any timing getter, and reused after that.
    /// </summary>
    private static BattleTime m_battle_time;

    /// <summary>
    /// Indexes over each table's list, keyed by the entry's reflected "id" property. A non-null
    /// index is never rebuilt, even if the table behind it is reloaded.
    /// </summary>
    private static Dictionary<int, game_main.game_skill_effect.SkillEffect> m_game_skill_effect_dic;
    private static Dictionary<int, game_main.game_card.Card> m_game_card_dic;
    private static Dictionary<int, game_main.game_card_skill.CardSkill> m_game_card_skill_dic;
    private static Dictionary<int, game_main.game_card_ability.CardAbility> m_game_card_ability_dic;

    /// <summary>
    /// Resets state only. Nothing is reloaded here; the next getter call triggers InitPBTable,
    /// InitDictionary or InitBattleTimeJSON again.
    /// </summary>
    public static void Init() {
        m_game_skill_effect = null;
        m_game_card = null;
        m_game_card_skill = null;
        m_game_battle_const = null;
        m_game_card_abillity = null;

        m_game_skill_effect_dic = null;
        m_game_card_dic = null;
        m_game_card_skill_dic = null;
        m_game_card_ability_dic = null;

        m_battle_time = null;
    }

    /// <summary>
    /// Loads every table and then builds the four indexes. The battle-const table has no index, and
    /// the timing JSON is not touched here. The Get* calls in the second block would load their
    /// tables on their own, so the first block only makes the order explicit.
    /// </summary>
    public static void PreLoad() {
        InitPBTable<game_main.game_skill_effect>("game_skill_effect", ref m_game_skill_effect);
        InitPBTable<game_main.game_card>("game_card", ref m_game_card);
        InitPBTable<game_main.game_card_skill>("game_card_skill", ref m_game_card_skill);
        InitPBTable<game_main.game_battle_const>("game_battle_const", ref m_game_battle_const);
        InitPBTable<game_main.game_card_ability>("game_card_ability", ref m_game_card_abillity);

        // If a table failed to parse, its Get* returns null and reading .list throws here.
        InitDictionary<game_main.game_skill_effect.SkillEffect>(ref m_game_skill_effect_dic, GetSkillEffect().list);
        InitDictionary<game_main.game_card.Card>(ref m_game_card_dic, GetCard().list);
        InitDictionary<game_main.game_card_skill.CardSkill>(ref m_game_card_skill_dic, GetCardSkill().list);
        InitDictionary<game_main.game_card_ability.CardAbility>(ref m_game_card_ability_dic, GetCardAbility().list);
    }

    /// <summary>
    /// The lookup is skill id, then card id, then a two-slot list: slot 0 when is_player is true,
    /// slot 1 otherwise. For example, is_player false reads list[1]. There is no existence check,
    /// unlike the ByID getters.
    /// </summary>
    public static int GetCardSkillTime(int card_id, int skill_id, bool is_player) {
        if (m_battle_time == null)
            InitBattleTimeJSON("skill_time_0914", out m_battle_time);
        return m_battle_time.skill_time_dict[skill_id].card_time_dict[card_id].list[is_player ? 0 : 1];
    }

    /// <summary>
    /// Same lazy JSON load as GetCardSkillTime. This getter and the ones below each read one field
    /// of other_time.
    /// </summary>
    public static int GetEnterLevel1Time() {
        if (m_battle_time == null)
            InitBattleTimeJSON("skill_time_0914", out m_battle_time);
        return m_battle_time.other_time.enter_level_1_time;
    }

    public static int GetEnterOtherLevelTime() {
        if (m_battle_time == null)
            InitBattleTimeJSON("skill_time_0914", out m_battle_time);
        return m_battle_time.other_time.enter_other_level_time;
    }

    public static int GetLeaveLevelTime() {
        if (m_battle_time == null)
            InitBattleTimeJSON("skill_time_0914", out m_battle_time);
        return m_battle_time.other_time.leave_level_time;
    }

    public static int GetSkipRoundTime() {
        if (m_battle_time == null)
            InitBattleTimeJSON("skill_time_0914", out m_battle_time);
        return m_battle_time.other_time.skip_round_time;
    }

    public static int GetControlRemovedTime() {
        if (m_battle_time == null)
            InitBattleTimeJSON("skill_time_0914", out m_battle_time);
        return m_battle_time.other_time.control_removed_time;
    }

    public static int GetSoulProtectedTime() {
        if (m_battle_time == null)
            InitBattleTimeJSON("skill_time_0914", out m_battle_time);
        return m_battle_time.other_time.soul_protected_time;
    }

    /// <summary>
    /// Returns the cached table. It stays null if deserialization failed, because InitPBTable
    /// leaves its ref untouched on error.
    /// </summary>
    public static game_main.game_skill_effect GetSkillEffect()
    {
        InitPBTable<game_main.game_skill_effect>("game_skill_effect", ref m_game_skill_effect);
        return m_game_skill_effect;
    }

    /// <summary>
    /// An unknown id returns null instead of throwing; the dictionary is built on first call.
    /// </summary>
    public static game_main.game_skill_effect.SkillEffect GetSkillEffectByID(int id) {
        InitDictionary<game_main.game_skill_effect.SkillEffect>(ref m_game_skill_effect_dic, GetSkillEffect().list);
        if (m_game_skill_effect_dic.ContainsKey(id))
            return m_game_skill_effect_dic[id];
        return null;
    }

    public static game_main.game_card GetCard() {
        InitPBTable<game_main.game_card>("game_card", ref m_game_card);
        return m_game_card;
    }

    public static game_main.game_card.Card GetCardByID(int id) {
        InitDictionary<game_main.game_card.Card>(ref m_game_card_dic, GetCard().list);
        if (m_game_card_dic.ContainsKey(id))
            return m_game_card_dic[id];
        return null;
    }

    public static game_main.game_card_skill GetCardSkill()
    {
        InitPBTable<game_main.game_card_skill>("game_card_skill", ref m_game_card_skill);
        return m_game_card_skill;
    }

    public static game_main.game_card_skill.CardSkill GetCardSkillByID(int id)
    {
        InitDictionary<game_main.game_card_skill.CardSkill>(ref m_game_card_skill_dic, GetCardSkill().list);
        if (m_game_card_skill_dic.ContainsKey(id))
            return m_game_card_skill_dic[id];
        return null;
    }

    public static game_main.game_battle_const GetBattleConst()
	{
        InitPBTable<game_main.game_battle_const>("game_battle_const", ref m_game_battle_const);
        return m_game_battle_const;
	}

    public static game_main.game_card_ability GetCardAbility()
    {
        InitPBTable<game_main.game_card_ability>("game_card_ability", ref m_game_card_abillity);
        return m_game_card_abillity;
    }

    /// <summary>
    /// Uses star as the dictionary key and treats level as 1-based, clamping it to the list length.
    /// For example, with 10 entries, level 15 becomes 10 and reads list[9]. Level 0 gives index -1,
    /// which List throws on. A star that is not a key also throws.
    /// </summary>
    public static float GetCardAbilityByStarLevel(int star, int level)
    {
        InitDictionary<game_main.game_card_ability.CardAbility>(ref m_game_card_ability_dic, GetCardAbility().list);
        if (level > m_game_card_ability_dic[star].list.Count)
            level = m_game_card_ability_dic[star].list.Count;
        return m_game_card_ability_dic[star].list[level - 1];
    }

    /// <summary>
    /// Loader shared by every table. It copies the stored bytes into a MemoryStream and
    /// deserializes them as T. A parse error is logged and leaves t as it was, null.
    /// </summary>
    private static void InitPBTable<T>(string tbl_name, ref T t) where T : ProtoBuf.IExtensible
    {
        if (t != null)
            return;

        TableItem item = Database.GetTable(tbl_name);
        using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
        {
            stream.Write(item.m_data, 0, item.m_data.Length);
            // Write leaves the position at the end of the stream, so without the rewind
            // Deserialize would read nothing.
            stream.Position = 0;
            try
            {
                t = ProtoBuf.Serializer.Deserialize<T>(stream);
            }
            catch (System.Exception ex)
            {
                Debug.LogError("parse game card data failed:" + ex.Message);
            }
        }
        // Drops the raw byte array from the table item once it has been read, whether or not
        // parsing succeeded.
        item.m_data = null;
    }

    /// <summary>
    /// Resources.Load finds the TextAsset by name. Its bytes go to a JSONObject and then to
    /// BaseDataUtil.TryParse, which sets battle_time.
    /// </summary>
    private static void InitBattleTimeJSON(string json_name, out BattleTime battle_time)
    {
        TextAsset file = Resources.Load<TextAsset>(json_name);
        JSONObject obj = new JSONObject(file.bytes, false);
        BaseDataUtil.TryParse<BattleTime>(obj, out battle_time);
    }

    /// <summary>
    /// Runs only while dic is null. dic is assigned before the loop, so if Add throws on a
    /// duplicate id, a partly filled dictionary remains and later calls return early.
    /// </summary>
    private static void InitDictionary<T>(ref Dictionary<int, T> dic, List<T> list) where T : ProtoBuf.IExtensible
    {
        if (dic != null)
            return;

        dic = new Dictionary<int, T>();
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            // The key is read by property name because T is only known as IExtensible; each
            // indexed type must expose a public int property named "id".
            int key = GetIntProperty<T>(list[i], "id");
            dic.Add(key, list[i]);
        }
    }

    /// <summary>
    /// Looks the property up by reflection on each call. A missing property makes GetProperty
    /// return null and GetValue throw; a non-int value fails the cast.
    /// </summary>
    private static int GetIntProperty<T>(T t, string property_name) where T : ProtoBuf.IExtensible
    {
        System.Type cls_type = t.GetType();
        System.Reflection.PropertyInfo value = cls_type.GetProperty(property_name);

        return (int)value.GetValue(t, null);
    }
}
