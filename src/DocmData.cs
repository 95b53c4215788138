using System.Collections.Generic;
using doc_main;

/// <summary>
/// The display texts of cards, skills and skill effects, from the doc_ tables.
/// </summary>
public static class DocmData
{
    private static Dictionary<int, doc_card.CommonStruct> m_card_dict;
    private static Dictionary<int, doc_card_skill.CommonStruct> m_card_skill_dict;
    private static Dictionary<int, doc_skill_effect.NameDescStruct> m_skill_effect_dict;

    /// <summary>
    /// Loads the tables; a missing table leaves its lookups empty.
    /// </summary>
    public static void Init()
    {
        m_card_dict = new Dictionary<int, doc_card.CommonStruct>();
        foreach (var item in Load<doc_card>("doc_card").list)
            m_card_dict[item.id] = item;
        m_card_skill_dict = new Dictionary<int, doc_card_skill.CommonStruct>();
        foreach (var item in Load<doc_card_skill>("doc_card_skill").list)
            m_card_skill_dict[item.id] = item;
        m_skill_effect_dict = new Dictionary<int, doc_skill_effect.NameDescStruct>();
        foreach (var item in Load<doc_skill_effect>("doc_skill_effect").list)
            m_skill_effect_dict[item.id] = item;
    }

    private static T Load<T>(string name) where T : new()
    {
        TableItem item = Database.GetTable(name);
        if (item == null)
            return new T();
        using (var stream = new System.IO.MemoryStream(item.m_data))
            return ProtoBuf.Serializer.Deserialize<T>(stream);
    }

    /// <summary>
    /// The lookups return null for an unknown id, or before Init.
    /// </summary>
    public static doc_card.CommonStruct GetCardByID(int id)
    {
        return Find(m_card_dict, id);
    }

    public static doc_card_skill.CommonStruct GetCardSkillByID(int id)
    {
        return Find(m_card_skill_dict, id);
    }

    public static string GetSkillEffectNameById(int id)
    {
        var effect = Find(m_skill_effect_dict, id);
        return effect == null ? string.Empty : effect.name;
    }

    private static T Find<T>(Dictionary<int, T> dict, int id) where T : class
    {
        T value = null;
        if (dict != null)
            dict.TryGetValue(id, out value);
        return value;
    }
}
