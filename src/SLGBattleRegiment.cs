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

    /// Kills models in every group down to the share of its deaths due by now.
    public void TakeDamage(float share)
    {
        foreach (SLGBattleGroup group in m_group_list)
        {
            group.TakeDamage(share);
        }
    }
}
