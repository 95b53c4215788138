/*
 * Exposes battle tuning values as static properties that read a field of the GameData battle
 * constant table on each access. Some fields are divided by 10000 to turn per-ten-thousand
 * integers into fractions. Of the table-backed properties, only SeniorSkillUseRate caches its
 * value in a static field, and it can also be overridden through its setter. EncryptRandom holds
 * the shared key that the card, battle and dungeon data classes XOR into their stored numbers. It
 * must be set before those objects are created and kept fixed while they are in use.
 */
using System.Security.Cryptography;


public class BSMBattleConst
{
    /// <summary>
    /// 速度大于此值可以连击
    /// </summary>
    public static int SpeedCanAttackThreshold
    {
        get { return GameData.GetBattleConst().a0; }
    }

    /// <summary>
    /// 防御转换伤害减免率
    /// </summary>
    public static int DefenseFactorK
    {
        get { return GameData.GetBattleConst().a1; }
    }

    /// <summary>
    /// 伤害浮动范围（万分比）
    /// </summary>
    public static double DamageOffset
    {
        // Divides by the double 10000.0 so a stored 500 becomes 0.05; integer division would
        // truncate it to 0.
        get { return GameData.GetBattleConst().a2 / 10000.0d; }
    }

    /// <summary>
    /// 水火风相克时，血量弱方多受N%伤害
    /// </summary>
    public static double HPPercentConvergeIgnoreProperty
    {
        get { return GameData.GetBattleConst().a3 / 10000.0d; }
    }

    /// <summary>
    /// 属性相同时，血量弱方多受N%伤害
    /// </summary>
    public static double HPPercentConvergeWhenPropertySame
    {
        get { return GameData.GetBattleConst().a4 / 10000.0d; }
    }

    /// <summary>
    /// 攻击方发动绝技几率
    /// </summary>
    public static int SeniorSkillUseRate
    {
        get
        {
            // Zero doubles as "not loaded yet": the table value is read on first access. If that
            // table value is itself 0, the table is read again on every call. Setting the property
            // to 0 makes the next get fall back to the table.
            if (m_senior_skill_rate == 0)
                m_senior_skill_rate = GameData.GetBattleConst().a5;

            return m_senior_skill_rate;
        }
        set 
        {
            m_senior_skill_rate = value;
        }
    }
    private static int m_senior_skill_rate;

    /// <summary>
    /// 反击方降低对方暴击几率
    /// </summary>
    public static int CounterAddCriticalRate
    {
        get { return GameData.GetBattleConst().a6; }
    }

    /// <summary>
    /// 反击方强力打击几率
    /// </summary>
    public static int CounterAddStrongRate
    {
        get { return GameData.GetBattleConst().a7; }
    }

    /// <summary>
    /// 反击方减少对方异常状态命中率
    /// </summary>
    public static int CounterAddEffectHit
    {
        get { return GameData.GetBattleConst().a8; }
    }

    /// <summary>
    /// 被反击方的几率被闪避
    /// </summary>
    public static int CounteredAddNoHitRate
    {
        get { return GameData.GetBattleConst().a9; }
    }

    /// <summary>
    /// 闪避减少伤害(万分比)
    /// </summary>
    public static int NoHitDecreaseDamage
    {
        get { return GameData.GetBattleConst().a10; }
    }

    /// <summary>
    /// 被反击降低暴击概率
    /// </summary>
    public static int CounteredDecreaseCriticalRate
    {
        get { return GameData.GetBattleConst().a11; }
    }

    /// <summary>
    /// 被反击降低异常效果命中
    /// </summary>
    public static int CounteredDecreaseEffectHit
    {
        get { return GameData.GetBattleConst().a12; }
    }

    public static int AddDebuffMaxRate
    {
        get { return GameData.GetBattleConst().a13; }
    }

    public static double HPRecoveryWhenPassLevel
    {
        get { return GameData.GetBattleConst().a16 / 10000.0d; }
    }

    public static int SkillCDDecreaseWhenPassLevel
    {
        get { return GameData.GetBattleConst().a17; }
    }

    public static int MaxOwnedDebuffNum
    {
        get { return GameData.GetBattleConst().a22; }
    }

    public static int StrongHitIncreaseDamage
    {
        get { return GameData.GetBattleConst().a23; }
    }

    public static int CounteredDecreaseDamage
    {
        get { return GameData.GetBattleConst().a24; }
    }

    //反弹受到伤害的75%
    public const int HitBackDamage = 7500;

    public static int EncryptRandom
    {
        get { return BSMBattleConst.m_encrypt_random; }
        // Changing the key after data objects exist corrupts what they return: a value stored as v
        // ^ old reads back as v ^ old ^ new.
        set { BSMBattleConst.m_encrypt_random = value; }
    }
    /// <summary>
    /// Starts at 0, so until it is assigned the XOR leaves every stored value unchanged.
    /// </summary>
    private static int m_encrypt_random = 0;
}
