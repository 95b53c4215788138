/*
 * Controls one melee soldier as its own per-frame state machine, separate from the group AI it is
 * attached to. Assigning a state runs that state's entry method once, and Update then calls the
 * matching per-frame method unless paused. Parent copies the group, target group, wall, range and
 * speed from the group AI, and setting Trans grabs the animator and enters Move. While moving or
 * heading for the wall the soldier waits a random short delay before walking forward. In Attack it
 * chases one living enemy model, strikes on a cooldown and deals damage a second later; in
 * AttackWall it walks until close to the wall in z and then plays attacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

internal class SLGBattleMeleeSingle : MonoBehaviour
{
    protected const string STATE_NAME_IDLE = "Idle";
    protected const string STATE_NAME_WALK = "Walk";
    /// <summary>
    /// The charge state name is the same walk clip.
    /// </summary>
    protected const string STATE_NAME_CHARGE = "Walk";
    protected const string STATE_NAME_ATTACK = "Attack";
    protected const string STATE_NAME_DIE = "Die";
    protected const string STATE_NAME_WIN = "Win";

    private SLGBattleMeleeSingleState m_state;
    private bool m_pause;
    private float m_attack_interval;
    private Transform m_trans;
    private Animator m_animator;
    private SLGBattleAIMelee m_parent;
    private SLGBattleGroup m_self_group;
    private SLGBattleGroup m_target_group;
    private Transform m_wall_trans;
    private float m_attack_range;
    private float m_walk_speed;
    private float m_last_attack_time;
    private bool m_move_started;

    /// <summary>
    /// -1 means no enemy model is chosen; otherwise it indexes the target group's transform and
    /// alive lists.
    /// </summary>
    private int m_target_index = -1;
    /// <summary>
    /// Zero means no approach offset has been chosen yet; StateAttack picks one lazily and clears
    /// it once in range.
    /// </summary>
    private Vector3 m_target_offset = Vector3.zero;

    public SLGBattleMeleeSingleState State
    {
        get { return m_state; }
        set
        {
            // The entry method runs only when the state actually changes, so reassigning the same
            // state does not restart its delays or animations. The entry runs before m_state is
            // updated.
            if (m_state != value)
            {
                switch (value)
                {
                    case SLGBattleMeleeSingleState.Idle: ToStateIdle(); break;
                    case SLGBattleMeleeSingleState.Move: ToStateMove(); break;
                    case SLGBattleMeleeSingleState.Attack: ToStateAttack(); break;
                    case SLGBattleMeleeSingleState.AttackWall: ToStateAttackWall(); break;
                    case SLGBattleMeleeSingleState.Win: ToStateWin(); break;
                    default: ToStateIdle(); break;
                }
                m_state = value;
            }
        }
    }

    public bool Pause
    {
        get { return m_pause; }
        set { m_pause = value; }
    }

    public bool MoveStarted
    {
        get { return m_move_started; }
    }

    public float AttackInterval
    {
        get { return m_attack_interval; }
        set { m_attack_interval = value; }
    }

    /// <summary>
    /// The delayed walk started through the Move state reads m_parent.FaceVector, so Parent must be
    /// assigned before that delay runs out.
    /// </summary>
    public Transform Trans
    {
        get { return m_trans; }
        set 
        {
            m_trans = value;
            // The Animator is taken from the assigned transform itself, not from its children.
            m_animator = m_trans.GetComponent<Animator>();
            // Through the property, so ToStateMove starts the random start delay.
            State = SLGBattleMeleeSingleState.Move;
        }
    }

    public SLGBattleAIMelee Parent
    {
        get { return m_parent; }
        set
        {
            m_parent = value;
            m_self_group = m_parent.Group;
            m_target_group = m_parent.Target;
            m_wall_trans = m_parent.WallTrans;
            m_attack_range = m_parent.AttackRange;
            m_walk_speed = m_parent.WalkSpeed;
        }
    }

    void Update()
    {
        if (m_pause)
        {
            return;
        }

        switch (m_state)
        {
            case SLGBattleMeleeSingleState.Idle: StateIdle(); break;
            case SLGBattleMeleeSingleState.Move: StateMove(); break;
            case SLGBattleMeleeSingleState.Attack: StateAttack(); break;
            case SLGBattleMeleeSingleState.AttackWall: StateAttackWall(); break;
            case SLGBattleMeleeSingleState.Win: StateWin(); break;
            default: StateIdle(); break;
        }
    }

    public void ChangeTarget()
    {
        // Unlike ToStateAttack, this picks the nearest living model by full 3D distance, and it
        // leaves the state unchanged.
        m_target_group = m_parent.Target;
        m_target_index = FindNearestModel();
    }

    public void End()
    {
        // Disabling the component stops Update, so the state machine stops ticking; stopping
        // coroutines cancels pending walk starts and delayed damage.
        StopAllCoroutines();
        this.enabled = false;
    }

    #region State
    protected virtual void ToStateIdle()
    {
        m_move_started = false;
        SLGBattleUtil.PlayAnimState(m_animator, STATE_NAME_IDLE);
        // Stopping coroutines also drops any damage still waiting on its one-second delay, so that
        // hit is never dealt.
        StopAllCoroutines();
    }
    
    protected virtual void ToStateWin()
    {
        m_move_started = false;
        SLGBattleUtil.PlayAnimState(m_animator, STATE_NAME_WIN);
        StopAllCoroutines();
    }

    protected virtual void ToStateAttack()
    {
        // A pending delayed start of Move or AttackWall must not walk the attacking soldier.
        StopAllCoroutines();
        m_target_group = m_parent.Target;
        var target_array = m_target_group.m_trans_list;
        int target_index = -1;
        float min_sub = float.MaxValue;
        // The target is the living enemy model closest along x only. For example, enemies at x = 3
        // and x = -1 with the soldier at x = 0 give index of the one at -1 (difference 1 versus
        // 3). It stays -1 if none is alive.
        for (int i = 0; i < target_array.Count; i++)
        {
            if (m_target_group.m_trans_alive_list[i])
            {
                float sub = Mathf.Abs(target_array[i].position.x - m_trans.position.x);
                if (sub < min_sub)
                {
                    target_index = i;
                    min_sub = sub;
                }
            }
        }
        m_target_index = target_index;
    }

    protected virtual void ToStateMove()
    {
        StopAllCoroutines();
        // The random 0.2–1 s delay staggers the soldiers; until it ends, m_move_started is false
        // and MoveForward leaves the soldier in place.
        StartCoroutine(DelayTime(Random.Range(0.2f, 1f), obj => 
        {
            SLGBattleUtil.PlayAnimState(m_animator, STATE_NAME_WALK, true);
            m_trans.rotation = Quaternion.LookRotation(m_parent.FaceVector);
            m_move_started = true;
        }, null));
    }
    
    protected virtual void ToStateAttackWall()
    {
        StopAllCoroutines();
        // Clearing the offset means a later switch back to Attack picks a new approach point.
        m_target_offset = Vector3.zero;
        StartCoroutine(DelayTime(Random.Range(0.2f, 1f), obj =>
        {
            SLGBattleUtil.PlayAnimState(m_animator, STATE_NAME_WALK, true);
            m_trans.rotation = Quaternion.LookRotation(m_parent.FaceVector);
            m_move_started = true;
        }, null));
    }

    #endregion

    protected virtual void StateIdle()
    {
    }

    protected virtual void StateMove()
    {
        MoveForward();
    }

    protected virtual void StateAttack()
    {
        // The bounds check covers an index of -1 and a target group with fewer models than the
        // stored index. Either case falls through to idle.
        if (m_target_index >= 0 && m_target_group.m_trans_alive_list.Count > m_target_index)
        {
            if (m_target_group.m_trans_alive_list[m_target_index])
            {
                Transform target = m_target_group.m_trans_list[m_target_index];
                if (SLGBattleUtil.SqrDistance(target.position, m_trans.position) < m_attack_range * m_attack_range)
                {
                    m_target_offset = Vector3.zero;
                    m_trans.LookAt(target);
                    // Facing and closing distance happen every frame, but a strike only happens
                    // once per attack interval.
                    if (Time.time > m_last_attack_time + m_attack_interval)
                    {
                        m_last_attack_time = Time.time;

                        if (m_self_group.m_type == TroopType.Calvary)
                        {
                            SoundManager.Play(SLGBattleMusic.CAVALRY_ATTACK, false);
                        }
                        else if (m_self_group.m_type == TroopType.Infantry)
                        {
                            SoundManager.Play(SLGBattleMusic.INFANTRY_ATTACK, false);
                        }
						
                        SLGBattleUtil.PlayAnimState(m_animator, STATE_NAME_ATTACK);

                        // The damage is applied one second later only if the target group is still
                        // the same. A ChangeTarget or a new Attack entry in between cancels that
                        // hit.
                        var old_group = m_target_group;
						
                        Hashtable param = new Hashtable();
                        // The melee effect is placed halfway between the two soldiers.
                        param.Add("position", SLGBattleUtil.CenterOfTwoTransform(target, m_trans));
                        MsgManager.Broadcast(MsgHelper.Action("SLGBattle", "action_play_melee_effect"), param);
						
                        StartCoroutine(DelayTime(1, obj => 
                        {
                            if (m_target_group == old_group)
                            {
                                m_target_group.m_ai.TakeDamage();
                            }
                        }, null));
						
                    }
                }
                else
                {
                    if (m_target_offset == Vector3.zero)
                    {
                        // The random offset, sized by the attack range, is picked once and then
                        // reused, so soldiers closing on the same enemy come at it from different
                        // points instead of stacking.
                        m_target_offset = SLGBattleUtil.GenerateRandomCircle(m_attack_range);
                    }
                    // Walking here moves straight toward the offset point at walk speed, without
                    // waiting for a start delay.
                    SLGBattleUtil.PlayAnimState(m_animator, STATE_NAME_WALK, false);
                    m_trans.LookAt(target.position + m_target_offset);
                    m_trans.position += m_trans.forward * m_walk_speed * Time.deltaTime;
                }
            }
            else
            {
                // When the current enemy model is dead, the nearest living one replaces it on this
                // frame. If none is alive the index becomes -1 and the soldier idles.
                m_target_index = FindNearestModel();
            }
        }
        else
        {
            SLGBattleUtil.PlayAnimState(m_animator, STATE_NAME_IDLE, false);
        }
    }
    
    protected virtual void StateAttackWall()
    {
        // Only the z distance to the wall counts, so a soldier is treated as arrived whatever its
        // x offset.
        if (Mathf.Abs(m_trans.position.z - m_wall_trans.position.z) > m_attack_range)
        {
            MoveForward();
            return;
        }

        // Clearing the flag stops MoveForward from moving the soldier if it drifts back out of
        // range; it would stand still from then on.
        m_move_started = false;
        // Attacking the wall plays sound and animation only; no damage call is made here.
        if (Time.time > m_last_attack_time + m_attack_interval)
        {
            m_last_attack_time = Time.time;

            if (m_self_group.m_type == TroopType.Calvary)
            {
                SoundManager.Play(SLGBattleMusic.CAVALRY_ATTACK, false);
            }
            else if (m_self_group.m_type == TroopType.Infantry)
            {
                SoundManager.Play(SLGBattleMusic.INFANTRY_ATTACK, false);
            }
			
            SLGBattleUtil.PlayAnimState(m_animator, STATE_NAME_ATTACK);
        }
    }

    protected virtual void StateWin()
    {
    }


    protected IEnumerator DelayTime(float time, System.Action<Hashtable> callback, Hashtable param)
    {
        yield return new WaitForSeconds(time);
        // A null callback just makes this a wait; the param, which may be null, is passed through
        // unchanged.
        if (callback != null)
        {
            callback(param);
        }
    }

    protected void MoveForward()
    {
        // Moves along the soldier's current forward axis, set when the delayed start turned it to
        // the parent's FaceVector.
        if (m_move_started)
        {
            m_trans.position += m_trans.forward * m_walk_speed * Time.deltaTime;
        }
    }

    protected int FindNearestModel()
    {
        float min_distance = float.MaxValue;
        int target_index = -1;
        for (int i = 0; i < m_target_group.m_trans_list.Count; i++)
        {
            if (m_target_group.m_trans_alive_list[i])
            {
                Vector3 target_pos = m_target_group.m_trans_list[i].position;
                float distance = SLGBattleUtil.SqrDistance(m_trans.position, target_pos);
                // The comparison is strict, so on equal distances the lower index is kept; -1 is
                // returned when no model is alive.
                if (distance < min_distance)
                {
                    min_distance = distance;
                    target_index = i;
                }
            }
        }
        return target_index;
    }
}
