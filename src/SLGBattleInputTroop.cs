/// <summary>
/// A battle input troop: its id, soldier count, type and tier, all set by its constructor.
/// </summary>
public class SLGBattleInputTroop
{
    public int m_id;
    public int m_num;
    public TroopType m_type;
    public int m_tier;

    public SLGBattleInputTroop(int id, int num, TroopType type, int tier)
    {
        m_id = id;
        m_num = num;
        m_type = type;
        m_tier = tier;
    }
}
