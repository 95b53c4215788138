/*
 * Holds a card's base data: identity, level, star, property, skills and core stats, as filled in
 * by BSMCardModel.GetCardBaseInfoById. Each numeric stat lives in a private field XORed with
 * BSMBattleConst.EncryptRandom, and its getter XORs again to recover the plain number, so the
 * field never holds that number unless the key is 0. The field initializers apply the key at
 * construction. The key must therefore already be set when an instance is created and must not
 * change afterwards.
 */
using System.Collections.Generic;

public class BSMCardBaseInfo
{
    public int id;
    public int type_id;

    public string card_name;

    /// <summary>
    /// Initialized to 0 ^ key so that reading lv before any assignment yields 0. For example, with
    /// key 5 the field holds 5 and the getter returns 5 ^ 5 = 0.
    /// </summary>
    private int m_lv = 0 ^ BSMBattleConst.EncryptRandom;
    public int lv
    {
        get
        {
            return m_lv ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            // XOR is its own inverse, so a set followed by a get returns the same value. With key
            // 5, setting 12 stores 9, and reading gives 9 ^ 5 = 12.
            m_lv = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    private int m_star = 0 ^ BSMBattleConst.EncryptRandom;
    public int star
    {
        get
        {
            return m_star ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_star = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    public BSMCardProperty property_id;

    public bool is_awaken;

    public List<BSMSkill> skill_list = new List<BSMSkill>();

    private int m_hp = 0 ^ BSMBattleConst.EncryptRandom;
    public int hp
    {
        get
        {
            return m_hp ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_hp = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    private int m_atk = 0 ^ BSMBattleConst.EncryptRandom;
    public int atk
    {
        get
        {
            return m_atk ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_atk = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    private int m_defense = 0 ^ BSMBattleConst.EncryptRandom;
    public int defense
    {
        get
        {
            return m_defense ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_defense = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    private int m_speed = 0 ^ BSMBattleConst.EncryptRandom;
    public int speed
    {
        get
        {
            return m_speed ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_speed = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    private int m_critical_rate = 0 ^ BSMBattleConst.EncryptRandom;
    public int critical_rate
    {
        get
        {
            return m_critical_rate ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_critical_rate = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    private int m_critical_hurt = 0 ^ BSMBattleConst.EncryptRandom;
    public int critical_hurt
    {
        get
        {
            return m_critical_hurt ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_critical_hurt = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    private int m_effect_hit = 0 ^ BSMBattleConst.EncryptRandom;
    public int effect_hit
    {
        get
        {
            return m_effect_hit ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_effect_hit = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    private int m_effect_resist = 0 ^ BSMBattleConst.EncryptRandom;
    public int effect_resist
    {
        get
        {
            return m_effect_resist ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_effect_resist = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    /// <summary>
    /// A plain field, not XORed, filled from column 16 of the card table. It is per card, unlike
    /// the battle-wide BSMBattleConst.SeniorSkillUseRate.
    /// </summary>
    public int senior_skill_use_rate;

    public float scale;

    public int model_id;

    public int default_type_id;
}
