using System.Collections.Generic;
using UnityEngine;

// One troop of a side: its models, which of them live, and the soldiers they stand for.
public class SLGBattleGroup
{
    public TroopType m_type;
    public SLGBattleAITroop m_ai;
    public SLGBattleRegiment m_regiment;
    public List<Transform> m_trans_list = new List<Transform>();
    public List<bool> m_trans_alive_list = new List<bool>();
    public List<Animator> m_animator_list = new List<Animator>();
    public int m_alive_model_num;
    public int m_end_model_num;
    public int m_begin_num;
    public int m_end_num;
    public int m_current_num;

    public Vector3 Center
    {
        get
        {
            Vector3 sum = Vector3.zero;
            int count = 0;
            for (int i = 0; i < m_trans_list.Count; i++)
            {
                if (m_trans_alive_list[i] || m_alive_model_num == 0)
                {
                    sum += m_trans_list[i].position;
                    count++;
                }
            }
            return sum / count;
        }
    }

    // How many more models live than should at this share (0 to 1) of the battle's deaths.
    public int AliveOverShare(float share)
    {
        int model_num = m_trans_list.Count;
        return m_alive_model_num - Mathf.CeilToInt(model_num - (model_num - m_end_model_num) * share);
    }

    // Kills models down to this share of the battle's deaths; once all are due, the troop is at its end number.
    public void TakeDamage(float share)
    {
        while (AliveOverShare(share) > 0)
        {
            KillModel();
        }
        if (share >= 1)
        {
            m_current_num = m_end_num;
        }
    }

    public void KillModel()
    {
        int i = m_trans_alive_list.IndexOf(true);
        m_trans_alive_list[i] = false;
        m_alive_model_num--;
        int model_num = m_trans_list.Count;
        m_current_num = m_begin_num - (m_begin_num - m_end_num) * (model_num - m_alive_model_num) / (model_num - m_end_model_num);
        m_ai.m_die_list.Add(i);
    }
}
