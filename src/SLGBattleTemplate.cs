using System.Collections.Generic;

// The model numbers by troop type for a troop of m_min to m_max soldiers.
public class SLGBattleTemplate
{
    public int m_min;
    public int m_max;
    public Dictionary<TroopType, int> m_model_num_dict = new Dictionary<TroopType, int>();

    public SLGBattleTemplate(int min, int max)
    {
        m_min = min;
        m_max = max;
    }
}
