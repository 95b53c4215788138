/*
 * Tracks a card's mutable in-battle state: death flags and the turn of death, current HP, speed
 * progress, round-continuation data, buffs, buff impacts and rune_sult effects, plus its own copy
 * of the core combat stats. Current HP, speed progress and the core stats use the same
 * XOR-with-EncryptRandom storage as BSMCardBaseInfo. Flags, counters and lists are stored plainly.
 * All lists and buff impact objects are allocated on construction, so none of them starts null.
 */
using System.Collections.Generic;

public class BSMCardBattleInfo
{
    public bool is_player;

    public bool is_boss;

    public bool is_leader;

    public bool is_dead;

    public int dead_at_turn;

    public bool is_dead_before;

    //当前血量
    private int m_current_hp = 0 ^ BSMBattleConst.EncryptRandom;
    public int current_hp
    {
        get
        {
            // Decodes with the current key; a card never assigned HP reads 0, because the field
            // starts as 0 ^ key.
            return m_current_hp ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            m_current_hp = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    //speed progress
    private int m_current_speed_progress = 0 ^ BSMBattleConst.EncryptRandom;
    public int current_speed_progress
    {
        get
        {
            // The local holds the decoded value. It is correct only if the key is the same one
            // used at the last set.
            int ret = m_current_speed_progress ^ BSMBattleConst.EncryptRandom;
            return ret;
        }
        set
        {
            m_current_speed_progress = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    //connut
    public int continue_round_rate;

    public bool continue_round;

    /// <summary>
    /// A plain counter, not XORed, and starts at 0.
    /// </summary>
    public int continuous_continue_round_count;

    //buff
    public List<BSMBuffBase> buff_list = new List<BSMBuffBase>();

    //round_buff_impact include hp, buff, debuff
    public BSMBuffImpact round_buff_impact= new BSMBuffImpact();

    //segment buff impact init from round_buff_impact
    public BSMBuffImpact seg_buff_impact = new BSMBuffImpact();

    //副本技能效果：每回合增加连击次数
    //隔回合加椅子值在加buff的值
    public int continue_round_added_round = -1;

    /// <summary>
    /// An empty list on construction, stored without the XOR key.
    /// </summary>
    public List<BSMEffect> rune_sult_effect_list = new List<BSMEffect>();

    #region POCO属性

    //核心属性（战斗系统使用）
    //无法战斗时将此卡数据全部置为0
    private int m_hp = 0 ^ BSMBattleConst.EncryptRandom;
    /// <summary>
    /// A separate field from base_info.hp on the same BSMCard, so writing here leaves the card's
    /// base stats unchanged.
    /// </summary>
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

    #endregion
}
