/*
 * Each group's AI runs in two steps. Setting State runs a ToState entry method once, and Update
 * runs the matching per-frame State method; Ready and End have no per-frame step. Subclasses
 * override these virtuals. In this class every per-frame step ends in ModelDie, which plays the
 * death of each index in m_die_list and then empties the list. Init must run before any state is
 * set, because both kinds of step read the battle, the group and the config values it stores.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A troop group's behaviour in each state of the troop battle; SLGBattle sets State, Update runs it.
/// </summary>
public class SLGBattleAITroop : MonoBehaviour
{
    /// <summary>
    /// Animator state names that the group's models play through SLGBattleUtil.PlayAnimState.
    /// </summary>
    protected const string STATE_NAME_IDLE = "Idle";
    protected const string STATE_NAME_WALK = "Walk";
    protected const string STATE_NAME_ATTACK = "Attack";
    protected const string STATE_NAME_DIE = "Die";
    protected const string STATE_NAME_WIN = "Win";

    public SLGBattle m_battle;
    public SLGBattleGroup m_battle_group;
    public List<SLGBattleRegiment> m_enemy_regiment_list = new List<SLGBattleRegiment>();
    /// <summary>
    /// Indices into the group's model lists whose death hasn't been played yet. ModelDie empties
    /// this list on every per-frame step.
    /// </summary>
    public List<int> m_die_list = new List<int>();
    /// <summary>
    /// True when this group's side matches the input's winner.
    /// </summary>
    public bool m_is_winner;
    protected bool m_is_attacker;
    protected SLGBattleSceneState m_state;
    protected SLGBattleGroup m_target;
    protected bool m_target_in_range;
    /// <summary>
    /// Set to true on entering retreat. During capture it becomes true once every living model has
    /// arrived.
    /// </summary>
    protected bool m_state_can_finish;
    protected float m_attack_range;
    protected float m_walk_speed;
    protected float m_attack_interval;
    protected float m_last_attack_time;
    protected Vector3 m_wall_position;
    /// <summary>
    /// The fallback heading along z toward the symmetric center. It is used when there is no living
    /// target, and reversed to turn retreating models around.
    /// </summary>
    protected Vector3 m_face_vector;
    protected Vector3 m_capture_position;

    public SLGBattleSceneState State
    {
        get { return m_state; }
        set
        {
            // The entry step runs before m_state changes, so it still sees the previous state. The
            // End state has no entry step.
            switch (value)
            {
                case SLGBattleSceneState.Ready: ToStateReady(); break;
                case SLGBattleSceneState.BeforeWallFall: ToStateBeforeWallFall(); break;
                case SLGBattleSceneState.AfterWallFall: ToStateAfterWallFall(); break;
                case SLGBattleSceneState.CaptureGeneral: ToStateCaptureGeneral(); break;
                case SLGBattleSceneState.Retreat: ToStateRetreat(); break;
            }
            m_state = value;
        }
    }

    /// <summary>
    /// Toward the living target group, or else straight toward the enemy side.
    /// </summary>
    public Vector3 FaceVector
    {
        get
        {
            if (m_target == null || m_target.m_alive_model_num <= 0)
            {
                return m_face_vector;
            }
            // y is zeroed so that models facing this vector stay upright. The vector isn't
            // normalized: its length is the distance between the two group centers.
            Vector3 face = m_target.Center - m_battle_group.Center;
            face.y = 0;
            return face;
        }
    }

    public void Init(SLGBattle battle, SLGBattleGroup group, SLGBattleRegiment enemy, bool is_attacker)
    {
        SLGBattleConst config = battle.m_const;
        TroopType type = group.m_type;
        m_battle = battle;
        m_battle_group = group;
        group.m_ai = this;
        // Only one enemy regiment is stored; DetermineTarget loops over the list.
        m_enemy_regiment_list.Add(enemy);
        m_is_attacker = is_attacker;
        // Example: for a defender group when is_attacker_win is false, false == false gives true,
        // so the group is a winner.
        m_is_winner = is_attacker == battle.m_input.is_attacker_win;
        // Any type other than Infantry, Calvary or Archer falls through to the siege range.
        m_attack_range = type == TroopType.Infantry ? config.infantry_attack_range : type == TroopType.Calvary ? config.calvary_attack_range
            : type == TroopType.Archer ? config.range_attack_range : config.siege_attack_range;
        // The walk-speed and attack-interval dictionaries must hold this type, or these lookups
        // throw KeyNotFoundException.
        m_walk_speed = config.walk_speed_dict[type];
        m_attack_interval = config.troop_attaker_interval_dict[type];
        m_wall_position = config.symmetric_center;
        // Only the z difference counts, so this normalizes to (0,0,1) or (0,0,-1). A group
        // centered exactly on that z gets the zero vector.
        m_face_vector = new Vector3(0, 0, config.symmetric_center.z - group.Center.z).normalized;
        // The capture goal is the first general position of the opposing side; the ipad positions
        // aren't read here.
        m_capture_position = (is_attacker ? config.defender_general_position : config.attacker_general_position)[0];
    }

    void Update()
    {
        switch (m_state)
        {
            case SLGBattleSceneState.BeforeWallFall: StateBeforeWallFall(); break;
            case SLGBattleSceneState.AfterWallFall: StateAfterWallFall(); break;
            case SLGBattleSceneState.CaptureGeneral: StateCaptureGeneral(); break;
            case SLGBattleSceneState.Retreat: StateRetreat(); break;
        }
    }

    /// <summary>
    /// A hit brings the struck group down to its share of the deaths so far (see SLGBattle.DieShare);
    /// groups that no late hit reached come down at the fight's end.
    /// </summary>
    public void TakeDamage()
    {
        m_battle_group.TakeDamage(m_battle.DieShare);
    }

    protected virtual void ToStateReady()
    {
        PlayAliveAnim(STATE_NAME_IDLE, 1);
    }

    protected virtual void ToStateBeforeWallFall()
    {
    }

    protected virtual void ToStateAfterWallFall()
    {
    }

    protected virtual void ToStateRetreat()
    {
        // Stops coroutines such as DelayTime so that none of them acts after the state has
        // changed.
        StopAllCoroutines();
        m_state_can_finish = true;
        for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
        {
            if (m_battle_group.m_trans_alive_list[i])
            {
                // Living models turn away from the enemy side. StateRetreat then walks them along
                // model.forward.
                m_battle_group.m_trans_list[i].rotation = Quaternion.LookRotation(-m_face_vector);
            }
        }
        // The walk animation plays at a speed that SLGBattleUtil.ToAnimSpeed derives from the
        // retreat speed.
        PlayAliveAnim(STATE_NAME_WALK, SLGBattleUtil.ToAnimSpeed(m_battle.m_const.retreat_speed_dict[m_battle_group.m_type]));
    }

    protected virtual void ToStateCaptureGeneral()
    {
        StopAllCoroutines();
        // Stays false until StateCaptureGeneral finds every living model at the capture point.
        m_state_can_finish = false;
        PlayAliveAnim(STATE_NAME_WALK, SLGBattleUtil.ToAnimSpeed(m_battle.m_const.charge_speed_dict[m_battle_group.m_type]));
    }

    protected virtual void StateBeforeWallFall()
    {
        ModelDie();
    }

    protected virtual void StateAfterWallFall()
    {
        ModelDie();
    }

    protected virtual void StateRetreat()
    {
        float speed = m_battle.m_const.retreat_speed_dict[m_battle_group.m_type];
        for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
        {
            if (m_battle_group.m_trans_alive_list[i])
            {
                Transform model = m_battle_group.m_trans_list[i];
                // Models keep the heading set on entry and move at speed units per second of
                // scaled time; nothing here stops them.
                model.position += model.forward * speed * Time.deltaTime;
            }
        }
        ModelDie();
    }

    /// <summary>
    /// Living models run to the enemy general and cheer there; the state can finish once all arrived.
    /// </summary>
    protected virtual void StateCaptureGeneral()
    {
        float speed = m_battle.m_const.charge_speed_dict[m_battle_group.m_type];
        // Starts as true, so a group with no living models counts as arrived.
        bool all_arrive = true;
        for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
        {
            if (m_battle_group.m_trans_alive_list[i])
            {
                Transform model = m_battle_group.m_trans_list[i];
                // Models that have arrived stop moving and play Win.
                if (SLGBattleUtil.ArriveAt(model.position, m_capture_position))
                {
                    SLGBattleUtil.PlayAnimState(m_battle_group.m_animator_list[i], STATE_NAME_WIN);
                }
                else
                {
                    all_arrive = false;
                    // Re-aiming every frame keeps each model heading straight for the capture
                    // point.
                    model.LookAt(m_capture_position);
                    model.position += model.forward * speed * Time.deltaTime;
                }
            }
        }
        m_state_can_finish = all_arrive;
        ModelDie();
    }

    /// <summary>
    /// Plays the death of the models that TakeDamage killed since the last call.
    /// </summary>
    protected virtual void ModelDie()
    {
        for (int i = 0; i < m_die_list.Count; i++)
        {
            SLGBattleUtil.PlayAnimState(m_battle_group.m_animator_list[m_die_list[i]], STATE_NAME_DIE, true);
        }
        // Clearing the list here means each death plays only once.
        m_die_list.Clear();
    }

    protected void PlayAliveAnim(string state_name, float speed)
    {
        for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
        {
            // Dead models are skipped so that a walk or idle doesn't replace their death
            // animation.
            if (m_battle_group.m_trans_alive_list[i])
            {
                SLGBattleUtil.PlayAnimState(m_battle_group.m_animator_list[i], state_name, true, speed);
            }
        }
    }

    /// <summary>
    /// Waits in scaled seconds, then calls callback with param. StopAllCoroutines in the retreat
    /// and capture entry steps cancels any pending call.
    /// </summary>
    protected IEnumerator DelayTime(float time, System.Action<Hashtable> callback, Hashtable param)
    {
        yield return new WaitForSeconds(time);
        if (callback != null)
        {
            callback(param);
        }
    }
}
