/*
 * Create builds the battle object, rolls random end and wall-fall times from the config, builds
 * both regiments against each other and sends them Ready. Update advances one scene state per
 * frame. Ready moves on at once; the wall hides at its rolled time; at FightTime both sides take
 * their final deaths and split into capture and retreat; at m_end_time the result is logged.
 * SetState passes a state to each group's AI through its State setter, which runs that AI's entry
 * step. CaptureGeneral is set on the battle directly, and End stays on the battle alone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The troop battle's start: builds each side's groups from the input and op_slg_config and runs
/// their states until the result is shown.
/// </summary>
public class SLGBattle : MonoBehaviour
{
    public SLGBattleInput m_input;
    public SLGBattleConst m_const;
    public SLGBattleRegiment m_attacker = new SLGBattleRegiment();
    public SLGBattleRegiment m_defender = new SLGBattleRegiment();
    public SLGBattleSceneState m_state;
    public Transform m_wall;
    public float m_time;
    public float m_wall_fall_time;
    public float m_end_time;
    public bool m_is_end;

    /// <summary>
    /// Chosen only by the input's is_attacker_win, not by the troops left on each side.
    /// </summary>
    public SLGBattleRegiment Winner
    {
        get { return m_input.is_attacker_win ? m_attacker : m_defender; }
    }

    // The winner captures the general and the loser retreats for wait_show_battle_result before the end.
    public float FightTime
    {
        // Example: m_end_time 20 and wait_show_battle_result 5 give a fight phase that ends at 15.
        get { return m_end_time - m_input.wait_show_battle_result; }
    }

    // The share of each group's deaths that has happened by now; all are done at troop_die_ratio of the fight.
    public float DieShare
    {
        // Example: FightTime 15 and troop_die_ratio 0.8 give 0.5 at m_time 6, and 1 from m_time 12
        // on.
        get { return Mathf.Clamp01(m_time / (FightTime * m_const.troop_die_ratio)); }
    }

    public static SLGBattle Create(SLGBattleInput input)
    {
        // This runs before any model is taken from SLGBattleResourceManager further down.
        SLGBattleResourceManager.Clear();
        SLGBattle battle = new GameObject("SLGBattle").AddComponent<SLGBattle>();
        SLGBattleConst config = SLGBattleUtil.ReadConfig();
        battle.m_input = input;
        battle.m_const = config;
        // The float cast selects Random.Range's float overload, whose max is inclusive. The int
        // overload would exclude max_end_time and return whole seconds only.
        battle.m_end_time = Random.Range((float)config.min_end_time, config.max_end_time);
        battle.m_wall_fall_time = Random.Range((float)config.min_wall_fall_time, config.max_wall_fall_time);
        // Without has_wall, m_wall stays null, and Update skips BeforeWallFall, the only state
        // that touches the wall.
        if (input.has_wall)
        {
            battle.m_wall = new GameObject("wall").transform;
            battle.m_wall.SetParent(battle.transform);
            battle.m_wall.position = config.symmetric_center;
        }
        // Each regiment is built with the other as its enemy; both objects already exist because
        // they are created as field initializers.
        battle.BuildRegiment(battle.m_attacker, battle.m_defender, input.attacker_begin, input.attacker_end);
        battle.BuildRegiment(battle.m_defender, battle.m_attacker, input.defender_begin, input.defender_end);
        // Ready reaches every AI and runs its entry step; melee AIs attach their per-model
        // soldiers at this point.
        battle.SetState(SLGBattleSceneState.Ready);
        return battle;
    }

    void Update()
    {
        // m_time counts scaled time from creation, so Time.timeScale stretches every threshold
        // below.
        m_time += Time.deltaTime;
        switch (m_state)
        {
            case SLGBattleSceneState.Ready:
                // Ready lasts a single frame: its entry step already ran in Create, and this
                // Update moves on.
                SetState(m_input.has_wall ? SLGBattleSceneState.BeforeWallFall : SLGBattleSceneState.AfterWallFall);
                break;
            case SLGBattleSceneState.BeforeWallFall:
                if (m_time >= m_wall_fall_time)
                {
                    // The wall is deactivated rather than destroyed, so m_wall stays a valid
                    // reference.
                    m_wall.gameObject.SetActive(false);
                    SetState(SLGBattleSceneState.AfterWallFall);
                }
                break;
            case SLGBattleSceneState.AfterWallFall:
                if (m_time >= FightTime)
                {
                    // Deaths come with hits; groups that no late hit reached come down to their end share here.
                    m_attacker.TakeDamage(DieShare);
                    m_defender.TakeDamage(DieShare);
                    // m_state is set directly so that the AIs don't all receive CaptureGeneral.
                    // The next two calls give CaptureGeneral to the winner's groups and Retreat to
                    // the loser's.
                    m_state = SLGBattleSceneState.CaptureGeneral;
                    SetState(Winner, SLGBattleSceneState.CaptureGeneral);
                    SetState(Winner == m_attacker ? m_defender : m_attacker, SLGBattleSceneState.Retreat);
                }
                break;
            case SLGBattleSceneState.CaptureGeneral:
                // The capture phase runs from FightTime until m_end_time, which comes
                // wait_show_battle_result seconds later.
                if (m_time >= m_end_time)
                {
                    m_state = SLGBattleSceneState.End;
                    Debug.Log("SLGBattle result: " + (m_input.is_attacker_win ? "attacker" : "defender") + " wins, troops left attacker "
                        + m_attacker.CurrentNum() + ", defender " + m_defender.CurrentNum());
                }
                break;
            case SLGBattleSceneState.End:
                // The flag turns true wait_end_battle_after_show_result seconds after m_end_time.
                // Update keeps recomputing it every frame after that.
                m_is_end = m_time >= m_end_time + m_input.wait_end_battle_after_show_result;
                break;
        }
    }

    /// <summary>
    /// The static constructor registers the melee-effect listener once, before Create or any other
    /// first use of SLGBattle. The handler casts its payload to a Hashtable holding a Vector3 under
    /// "position", so any other payload throws.
    /// </summary>
    static SLGBattle()
    {
        MsgManager.AddListener(MsgHelper.Action("SLGBattle", "action_play_melee_effect"),
            param => SLGBattleProjectile.ShowEffect(SLGBattleResourceType.MeleeEffect, (Vector3)((Hashtable)param)["position"]));
    }

    /// <summary>
    /// Sets the battle's state and passes it to every group of both regiments.
    /// </summary>
    private void SetState(SLGBattleSceneState state)
    {
        m_state = state;
        SetState(m_attacker, state);
        SetState(m_defender, state);
    }

    private void SetState(SLGBattleRegiment regiment, SLGBattleSceneState state)
    {
        foreach (SLGBattleGroup group in regiment.m_group_list)
        {
            // The setter runs the group's entry step before it stores the state.
            group.m_ai.State = state;
        }
    }

    /// <summary>
    /// One group a begin troop, with the model number of its template, at its formation's next
    /// center; past the config's centers, each further troop of a type stands one more step (the
    /// gap between the last two centers) along their line. The defender's side mirrors the
    /// attacker's through symmetric_center.
    /// </summary>
    private void BuildRegiment(SLGBattleRegiment regiment, SLGBattleRegiment enemy, List<SLGBattleInputTroop> begin, List<SLGBattleInputTroop> end)
    {
        bool is_attacker = regiment == m_attacker;
        Vector3 center = m_const.symmetric_center;
        Transform root = new GameObject(is_attacker ? "attacker" : "defender").transform;
        root.SetParent(transform);
        // Counts the troops of each type seen so far; this gives each troop its index within its
        // type's formation.
        Dictionary<TroopType, int> type_count = new Dictionary<TroopType, int>();
        foreach (SLGBattleInputTroop troop in begin)
        {
            int index;
            // TryGetValue leaves index at 0 for a type's first troop, so that troop takes center 0
            // and the count becomes 1.
            type_count.TryGetValue(troop.m_type, out index);
            type_count[troop.m_type] = index + 1;
            // Picks the first template whose [m_min, m_max] range holds the troop's number. As a
            // precondition, some template must match, because the model-count lookup below reads
            // this template.
            SLGBattleTemplate template = m_const.template_list[m_input.template_index].Find(t => t.m_min <= troop.m_num && troop.m_num <= t.m_max);
            SLGBattleFormation formation = m_const.formation_config_dict[troop.m_type];
            int last = formation.m_center_list.Count - 1;
            // Example: with centers (0,0,0), (0,0,2) and (0,0,4), last is 2, so index 4 gives
            // (0,0,4) + (0,0,2) * 2 = (0,0,8). Extending past the list needs at least two centers.
            Vector3 group_center = index <= last ? formation.m_center_list[index]
                : formation.m_center_list[last] + (formation.m_center_list[last] - formation.m_center_list[last - 1]) * (index - last);
            // A troop that is missing from the end list ends with 0 troops.
            SLGBattleInputTroop end_troop = end.Find(t => t.m_id == troop.m_id);
            SLGBattleGroup group = new SLGBattleGroup();
            group.m_type = troop.m_type;
            group.m_regiment = regiment;
            group.m_begin_num = group.m_current_num = troop.m_num;
            group.m_end_num = end_troop == null ? 0 : end_troop.m_num;
            Transform group_root = new GameObject(troop.m_type + "_" + index).transform;
            group_root.SetParent(root);
            int model_num = template.m_model_num_dict[troop.m_type];
            for (int i = 0; i < model_num; i++)
            {
                // The troop type is cast to a resource type, so the two enums must share the value
                // of each troop type.
                Transform model = SLGBattleResourceManager.GetObject((SLGBattleResourceType)troop.m_type).transform;
                model.SetParent(group_root);
                // The formation's relative_pos_list needs at least model_num entries.
                Vector3 pos = group_center + formation.m_relative_pos_list[i];
                // Defenders are reflected through center on x and z: a model at center.x + 3
                // stands at center.x - 3. Its y is kept.
                model.position = is_attacker ? pos : new Vector3(2 * center.x - pos.x, pos.y, 2 * center.z - pos.z);
                model.localScale = Vector3.one * m_const.troop_scale_dict[troop.m_type];
                group.m_trans_list.Add(model);
                group.m_trans_alive_list.Add(true);
                group.m_animator_list.Add(model.GetComponent<Animator>());
            }
            group.m_alive_model_num = model_num;
            // Example: 8 models, 100 troops at the start and 30 at the end give ceil(8 * 0.3) =
            // ceil(2.4) = 3. The float cast avoids integer division, which would give 0 here.
            group.m_end_model_num = Mathf.CeilToInt(model_num * (float)group.m_end_num / troop.m_num);
            regiment.m_group_list.Add(group);
            // Melee types get SLGBattleAIMelee and all other types the ranged AI; the cast gives
            // both branches one type.
            SLGBattleAITroop ai = SLGBattleUtil.IsMelee(troop.m_type) ? (SLGBattleAITroop)group_root.gameObject.AddComponent<SLGBattleAIMelee>()
                : group_root.gameObject.AddComponent<SLGBattleAIRange>();
            // Init sets group.m_ai, which SetState relies on when Create sends Ready.
            ai.Init(this, group, enemy, is_attacker);
            SLGBattleAIRange range = ai as SLGBattleAIRange;
            if (range != null)
            {
                // Every ranged type needs an entry in range_shoot_anim_param_dict, or this lookup
                // throws.
                RangeConfig shoot = m_const.range_shoot_anim_param_dict[troop.m_type];
                range.ShootAnimTime = shoot.m_time;
                range.ArrowFlyTime = shoot.m_fly_time;
                range.ArrowMaxHeight = shoot.m_max_height;
                range.ArrowSpawnHeight = shoot.m_spawn_height;
            }
        }
    }
}
