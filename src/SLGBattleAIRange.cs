/*
 * Drives one ranged troop group (archers or siege engines) through a battle, running once per
 * frame from the wall-phase states. Each frame it picks the nearest enemy group that still has
 * living models, walks its living models forward until that group's center is inside the attack
 * range, then turns them to face it and fires volleys on a cooldown. A volley plays the attack
 * animation, launches one curved projectile per living model, and after the flight time deals one
 * hit if the target has not moved far. Winning siege groups skip the retreat and capture-general
 * states and just stand idle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SLGBattleAIRange : SLGBattleAITroop 
{
    /// <summary>
    /// Added to each model's position height when a projectile spawns, so shots leave from above
    /// the model rather than its feet.
    /// </summary>
    protected float m_arrow_spawn_height;
    protected float m_arrow_fly_time = 3f;
    protected float m_arrow_max_height = 30f;
    /// <summary>
    /// One flag per model, indexed like the group's transform list; a model only walks once its
    /// random start delay has set its flag.
    /// </summary>
    protected List<bool> m_move_start_list;
    private float m_shoot_anim_time;

    public SLGBattleResourceType ArrowPrefabType
    {
        get
        {
            // Archers fire arrows; every other troop type fires stones.
            if (m_battle_group.m_type == TroopType.Archer)
            {
                return SLGBattleResourceType.Arrow;
            }
            else
            {
                return SLGBattleResourceType.Stone;
            }
        }
    }

    public float ShootAnimTime
    {
        // A ±0.1 s jitter on each read, so successive volleys are not perfectly in step.
        get { return m_shoot_anim_time + Random.Range(-0.1f, 0.1f); }
        set { m_shoot_anim_time = value; }
    }

    public float ArrowFlyTime
    {
        get { return m_arrow_fly_time; }
        set { m_arrow_fly_time = value; }
    }

    public float ArrowMaxHeight
    {
        get { return m_arrow_max_height; }
        set { m_arrow_max_height = value; }
    }

    public float ArrowSpawnHeight
    {
        get { return m_arrow_spawn_height; }
        set { m_arrow_spawn_height = value; }
    }

    protected override void ToStateReady()
    {
        base.ToStateReady();
        // Rebuilding the flags here keeps them the same length as the transform list before
        // MoveToTarget indexes them.
        InitMoveList();
        // Clearing the target makes DetermineTarget choose afresh; setting in-range to true makes
        // the first out-of-range frame start the walk.
        m_target = null;
        m_target_in_range = true;
    }

    protected override void ToStateRetreat()
    {
        // A winning siege group does not run the base retreat; it stops its coroutines, including
        // any volley in flight, marks the state finishable and idles its living models.
        if (m_is_winner && m_battle_group.m_type == TroopType.Siege)
        {
            StopAllCoroutines();
            m_state_can_finish = true;
            for(int i = 0; i < m_battle_group.m_trans_list.Count; i++)
            {
                if (m_battle_group.m_trans_alive_list[i])
                {
                    SLGBattleUtil.PlayAnimState(m_battle_group.m_animator_list[i], STATE_NAME_IDLE, false);
                }
            }
        }
        else
        {
            base.ToStateRetreat();
        }
    }

    protected override void ToStateCaptureGeneral()
    {
        if (m_is_winner && m_battle_group.m_type == TroopType.Siege)
        {
            StopAllCoroutines();
            m_state_can_finish = true;
            for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
            {
                if (m_battle_group.m_trans_alive_list[i])
                {
                    SLGBattleUtil.PlayAnimState(m_battle_group.m_animator_list[i], STATE_NAME_IDLE, false);
                }
            }
        }
        else
        {
            base.ToStateCaptureGeneral();
        }
    }

    protected override void StateBeforeWallFall()
    {
        // ModelDie still runs each frame even when no model is alive.
        if (m_battle_group.m_alive_model_num > 0)
        {
            DetermineTarget();
            MoveToTarget();
            Attack();
        }
        ModelDie();
    }

    protected override void StateAfterWallFall()
    {
        if (m_battle_group.m_alive_model_num > 0)
        {
            DetermineTarget();
            MoveToTarget();
            Attack();
        }
        ModelDie();
    }

    protected override void StateRetreat()
    {
        // Matches ToStateRetreat: the winning siege group stays idle, so the base per-frame
        // retreat is skipped.
        if (m_is_winner && m_battle_group.m_type == TroopType.Siege)
        {
            return;
        }
        base.StateRetreat();
    }

    protected override void StateCaptureGeneral()
    {
        if (m_is_winner && m_battle_group.m_type == TroopType.Siege)
        {
            return;
        }
        base.StateCaptureGeneral();
    }

    protected virtual void DetermineTarget()
    {
        // A new target is chosen only when there is none or the current one has no troops left.
        // Otherwise the group keeps its target even if a closer one appears.
        if (m_target == null || m_target.m_current_num <= 0)
        {
            float min_distance = float.MaxValue;
            foreach (var regiment in m_enemy_regiment_list)
            {
                foreach (var group in regiment.m_group_list)
                {
                    // Squared distance between group centers is enough for comparing, so no square
                    // root is taken.
                    float distance = SLGBattleUtil.SqrDistance(m_battle_group.Center, group.Center);
                    if (group.m_alive_model_num > 0 && distance < min_distance)
                    {
                        min_distance = distance;
                        m_target = group;
                    }
                }
            }
        }
    }

    protected virtual void MoveToTarget()
    {
        // Squared distance is compared with the squared range. For example, a range of 40 means
        // anything beyond 1600 is out of range.
        if (m_target.m_alive_model_num > 0 && SLGBattleUtil.SqrDistance(m_battle_group.Center, m_target.Center) > m_attack_range * m_attack_range)
        {
            // change to move state
            if (m_target_in_range)
            {
                // This block runs only on the frame the target leaves range. Each living model
                // gets its own 0.2–1 s delay before walking, so the group starts moving unevenly.
                m_target_in_range = false;
                InitMoveList();
                for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
                {
                    if (m_battle_group.m_trans_alive_list[i])
                    {
                        var index = i;
                        var animator = m_battle_group.m_animator_list[i];
                        // The index and animator are copied into locals so each delayed callback
                        // refers to its own model, not the loop variable.
                        StartCoroutine(DelayTime(Random.Range(0.2f, 1f), param =>
                        {
                            SLGBattleUtil.PlayAnimState(animator, STATE_NAME_WALK, true);
                            m_move_start_list[index] = true;
			            }, null));
                    }
                }
            }
            // Before the wall falls, models stop once they are inside a squared distance of 1100
            // of the wall, about 33.2 units.
            bool check_wall = m_state == SLGBattleSceneState.BeforeWallFall;
            for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
            {
                if (m_battle_group.m_trans_alive_list[i] && m_move_start_list[i])
                {
                    Transform model = m_battle_group.m_trans_list[i];
                    bool move = true;
                    if (check_wall)
                    {
                        float wall_distance = SLGBattleUtil.SqrDistance(model.position, m_wall_position);
                        if (wall_distance < 1100)
                        {
                             move = false;
                        }
                    }
                    if (move)
                    {
                        // Models walk along the group's FaceVector, not straight at the target,
                        // until the group center comes within range.
                        model.rotation = Quaternion.LookRotation(FaceVector);
                        model.position += model.forward * m_walk_speed * Time.deltaTime;
                    }
                }
            }
        }
        else
        {
            // change to idle state
            if (m_target_in_range == false)
            {
                // The idle animation plays only once, on the frame the target comes into range;
                // the facing below is set again every frame.
                m_target_in_range = true;
                for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
                {
                    if (m_battle_group.m_trans_alive_list[i])
                    {
                        SLGBattleUtil.PlayAnimState(m_battle_group.m_animator_list[i], STATE_NAME_IDLE, true);
                    }
                }
            }
            Vector3 face_vect = m_target.Center - m_battle_group.Center;
            for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
            {
                if (m_battle_group.m_trans_alive_list[i])
                {
                    Transform model = m_battle_group.m_trans_list[i];
                    model.rotation = Quaternion.LookRotation(face_vect);
                }
            }
        }
    }

    protected virtual void Attack()
    {
        // A volley fires only while in range, with a living target and once the interval since the
        // previous volley has passed.
        if (m_target_in_range && m_target.m_alive_model_num > 0 && Time.time > m_last_attack_time + m_attack_interval)
        {
            m_last_attack_time = Time.time;
            StopCoroutine(AttackCoroutine());
            StartCoroutine(AttackCoroutine());
        }
    }

    IEnumerator AttackCoroutine()
    {
        for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
        {
            if (m_battle_group.m_trans_alive_list[i])
            {
                SLGBattleUtil.PlayAnimState(m_battle_group.m_animator_list[i], STATE_NAME_ATTACK, true);
            }
        }

        // The target may have been wiped out during the wind-up, so it is checked again before
        // firing.
        yield return new WaitForSeconds(ShootAnimTime);

        if(m_target.m_alive_model_num > 0)
        {
           
            if (m_battle_group.m_type == TroopType.Archer)
            {
                SoundManager.Play(SLGBattleMusic.RANGE_ATTACK);
            }
            else
            {
                SoundManager.Play(SLGBattleMusic.SIEGE_ATTACK);
            }
            
            // Flight time and arc height scale with how far the target is inside the range. With
            // range 40, distance 20 and the defaults: ratio 0.5, fly_time max(1, 1.5) = 1.5 s,
            // archer height max(2, 15) = 15. Siege engines always use the full max height.
            float ratio = Vector3.Distance(m_battle_group.Center, m_target.Center) / m_attack_range;
            float fly_time = Mathf.Max(1, m_arrow_fly_time * ratio);
            float fly_height = m_battle_group.m_type == TroopType.Archer ? Mathf.Max(2, m_arrow_max_height * ratio) : m_arrow_max_height;
            System.Action<object, Transform> callback = (obj, trans) =>
            {
                // The positions travel through a Hashtable keyed by name; the keys here must match
                // the ones added in the loop below.
                Hashtable param = (Hashtable)obj;
                Vector3 from_pos = (Vector3)param["from_pos"];
                Vector3 to_pos = (Vector3)param["to_pos"];
                Vector3 mid_pos = (Vector3)param["mid_pos"];
                trans.transform.position = from_pos;
                SLGBattleProjectile projectile = trans.gameObject.AddComponent<SLGBattleProjectile>(); 
                projectile.Curve = new Curve(from_pos, to_pos, mid_pos, fly_time);
                projectile.Type = ArrowPrefabType;
                projectile.NeedExplode = true;
                // Siege engines get the cannon-rock explosion; every other type, archers included,
                // gets the rock explosion.
                projectile.ExplodeType = m_battle_group.m_type == TroopType.Siege ? SLGBattleResourceType.CannonRockExplosion : SLGBattleResourceType.RockExplosion;
            }; ;
            for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
            {
                if (m_battle_group.m_trans_alive_list[i])
                {
                    Vector3 from_pos = m_battle_group.m_trans_list[i].position;
                    from_pos.y += m_arrow_spawn_height;
                    // Each projectile lands at a random point up to 4 units either side in x and 2
                    // in z around the target center, so a volley scatters.
                    Vector3 offset = new Vector3(Random.Range(-4f, 4f), 0, Random.Range(-2f, 2f));
                    Vector3 to_pos = m_target.Center + offset;
                    // The control point sits halfway between start and landing, raised by
                    // fly_height, which gives the curve its arc.
                    Vector3 mid_pos = new Vector3((from_pos.x + to_pos.x) / 2, (from_pos.y + to_pos.y) / 2 + fly_height, (from_pos.z + to_pos.z) / 2);
                    Hashtable param = new Hashtable();
                    param.Add("from_pos", from_pos);
                    param.Add("to_pos", to_pos);
                    param.Add("mid_pos", mid_pos);
                    GameObject trans = SLGBattleResourceManager.GetObject(ArrowPrefabType);
                    callback(param, trans.transform);
                }
            }
            // may die before arrow arrives, so keep this.
            Vector3 old_center = m_target.Center;
            yield return new WaitForSeconds(fly_time);

            // The hit counts only if the target center has moved less than 5 units (squared 25)
            // during the flight. The whole volley applies a single TakeDamage, however many models
            // fired.
            if (SLGBattleUtil.SqrDistance(old_center, m_target.Center) < 25)
            {
                m_target.m_ai.TakeDamage();
            }

            if (m_battle_group.m_type == TroopType.Siege)
            {
                SoundManager.Play(SLGBattleMusic.SIEGE_PROJECTILE_LAND, true);
            }
        }
    }

    protected void InitMoveList()
    {
        // One false entry per transform, so no model walks until its own delayed start sets its
        // flag.
        m_move_start_list = new List<bool>(m_battle_group.m_trans_list.Count);
        for (int i = 0; i < m_battle_group.m_trans_list.Count; i++)
        {
            m_move_start_list.Add(false);
        }
    }
}
