using System.Collections.Generic;

// One side's troop groups.
public class SLGBattleRegiment
{
    public List<SLGBattleGroup> m_group_list = new List<SLGBattleGroup>();

    public int CurrentNum()
    {
        int num = 0;
        foreach (SLGBattleGroup group in m_group_list)
        {
            num += group.m_current_num;
        }
        return num;
    }
}
