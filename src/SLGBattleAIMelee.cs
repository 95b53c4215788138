using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Melee troop group (infantry or cavalry): each model is a SLGBattleMeleeSingle that this group
/// sends at the wall, at the nearest enemy group, or to idle.
/// </summary>
public class SLGBattleAIMelee : SLGBattleAITroop
{
    private List<SLGBattleMeleeSingle> m_single_list = new List<SLGBattleMeleeSingle>();

    public float AttackRange
    {
        get { return m_attack_range; }
    }

    public float WalkSpeed
    {
        get { return m_walk_speed; }
    }

    public SLGBattleGroup Group
    {
        get { return m_battle_group; }
    }

    public SLGBattleGroup Target
    {
        get { return m_target; }
    }

    public Transform WallTrans
    {
        get { return m_battle.m_wall; }
    }

    protected override void ToStateReady()
    {
        base.ToStateReady();
        for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
        {
            SLGBattleMeleeSingle single = m_battle_group.m_trans_list[i].gameObject.AddComponent<SLGBattleMeleeSingle>();
            single.Parent = this;
            single.Trans = m_battle_group.m_trans_list[i];
            single.AttackInterval = m_attack_interval;
            single.State = SLGBattleMeleeSingleState.Idle;
            m_single_list.Add(single);
        }
    }

    // The attackers go for the wall; the defenders wait behind it.
    protected override void ToStateBeforeWallFall()
    {
        SetAliveState(m_is_attacker ? SLGBattleMeleeSingleState.AttackWall : SLGBattleMeleeSingleState.Idle);
    }

    protected override void ToStateAfterWallFall()
    {
        DetermineTarget();
        for (int i = 0; i < m_single_list.Count; i++)
        {
            m_single_list[i].ChangeTarget();
        }
        SetAliveState(SLGBattleMeleeSingleState.Move);
    }

    protected override void ToStateRetreat()
    {
        EndSingles();
        base.ToStateRetreat();
    }

    protected override void ToStateCaptureGeneral()
    {
        EndSingles();
        base.ToStateCaptureGeneral();
    }

    /// <summary>
    /// A moving soldier attacks once it has started walking, so that StateAttack steers it at its
    /// target model (Move keeps the heading it took at the start), or sooner once an enemy model is
    /// within its range or the group takes a new target; without a living target it idles.
    /// </summary>
    protected override void StateAfterWallFall()
    {
        SLGBattleGroup old_target = m_target;
        DetermineTarget();
        for (int i = 0; i < m_single_list.Count; i++)
        {
            SLGBattleMeleeSingle single = m_single_list[i];
            if (!m_battle_group.m_trans_alive_list[i])
            {
                continue;
            }
            if (m_target == null || m_target.m_alive_model_num <= 0)
            {
                single.State = SLGBattleMeleeSingleState.Idle;
                continue;
            }
            if (m_target != old_target)
            {
                single.ChangeTarget();
            }
            if (single.State == SLGBattleMeleeSingleState.Move && (single.MoveStarted || m_target != old_target || TargetInRange(single.Trans.position)))
            {
                single.State = SLGBattleMeleeSingleState.Attack;
            }
        }
        ModelDie();
    }

    protected override void ModelDie()
    {
        for (int i = 0; i < m_die_list.Count; i++)
        {
            m_single_list[m_die_list[i]].End();
        }
        base.ModelDie();
    }

    private void DetermineTarget()
    {
        if (m_target != null && m_target.m_alive_model_num > 0)
        {
            return;
        }
        float min_distance = float.MaxValue;
        foreach (var regiment in m_enemy_regiment_list)
        {
            foreach (var group in regiment.m_group_list)
            {
                float distance = SLGBattleUtil.SqrDistance(m_battle_group.Center, group.Center);
                if (group.m_alive_model_num > 0 && distance < min_distance)
                {
                    min_distance = distance;
                    m_target = group;
                }
            }
        }
    }

    private bool TargetInRange(Vector3 position)
    {
        for (int i = 0; i < m_target.m_trans_list.Count; i++)
        {
            if (m_target.m_trans_alive_list[i] && SLGBattleUtil.SqrDistance(position, m_target.m_trans_list[i].position) < m_attack_range * m_attack_range)
            {
                return true;
            }
        }
        return false;
    }

    private void SetAliveState(SLGBattleMeleeSingleState state)
    {
        for (int i = 0; i < m_single_list.Count; i++)
        {
            if (m_battle_group.m_trans_alive_list[i])
            {
                m_single_list[i].State = state;
            }
        }
    }

    private void EndSingles()
    {
        for (int i = 0; i < m_single_list.Count; i++)
        {
            m_single_list[i].End();
        }
    }
}
