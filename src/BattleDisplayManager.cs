/*
 * Shows a battle on screen by pulling display steps from BattleStateManager one at a time. Begin
 * clears what an earlier battle left, builds a fresh BattleGlobalData from the input's
 * display_setting, hands it and the UI controller to every step handler and to the SkillPlayer,
 * then starts the PlaySteps coroutine. PlaySteps sends attack steps to the SkillPlayer,
 * select_skill steps to the skill buttons and every other step to the handler named by the step.
 * After each one it calls StepShown so the state manager releases the next step.
 * action_skill_selected passes the manual skill choice back to the state manager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The battle scene's component: runs the display steps that the state manager hands it.
/// </summary>
public class BattleDisplayManager : MonoBehaviour
{
    /// <summary>
    /// Set for the simulator: Begin shows its toolbar, and PlaySteps hides its skill buttons and
    /// fills them on a select_skill step.
    /// </summary>
    public static bool IS_SIMULATOR;
    public static bool IS_SKILL_NO_CD;
    /// <summary>
    /// Set in Awake; BattleSceneUtil reaches the scene root and the global data through it.
    /// </summary>
    public static BattleDisplayManager instance;

    public BattleGlobalData GlobalData = new BattleGlobalData();
    public BattleRandom Random;
    public bool IsPaused;

    /// <summary>
    /// Keyed by step name. PlaySteps indexes it with every step name other than attack and
    /// select_skill, so each such name needs an entry.
    /// </summary>
    private Dictionary<string, BDHandler> m_handlers;
    private SkillPlayer m_skill_player;

    void Awake()
    {
        instance = this;
        // These components are added once here and reused by every later Begin.
        m_skill_player = gameObject.AddComponent<SkillPlayer>();
        m_handlers = new Dictionary<string, BDHandler> {
            { "dungeon_begin", gameObject.AddComponent<BDDungeonBeginHandler>() },
            { "level_begin", gameObject.AddComponent<BDLevelBeginHandler>() },
            { "level_end", gameObject.AddComponent<BDLevelEndHandler>() },
            { "dungeon_end", gameObject.AddComponent<BDDungeonEndHandler>() },
        };
        BattleSceneUtil.sceneCamera = GetComponentInChildren<Camera>(true);
    }

    /// <summary>
    /// Clears what an earlier battle left, sets up the display from the input and starts pulling steps.
    /// </summary>
    public void Begin(JSONObject input)
    {
        // Stops a skill show that is still running from an earlier battle before that battle's
        // summoners are destroyed.
        m_skill_player.StopAllCoroutines();
        foreach (Summoner summoner in GlobalData.playerList.Concat(GlobalData.enemyList)) Destroy(summoner.gameObject);
        Transform scene_root = BattleSceneUtil.GetSceneRoot().Find("scene_root");
        // The previous level scene goes back to the pool instead of being destroyed, so
        // AcquireFromPool can hand it out again.
        if (scene_root.childCount > 0) SimpleObjectPool.instance.AddToPool(scene_root.GetChild(0).gameObject);
        Transform chest = BattleSceneUtil.GetSceneRoot().Find("chest");
        if (chest != null) Destroy(chest.gameObject);

        JSONObject setting = input["display_setting"];
        // Replaced before the handlers and the skill player receive it, so all of them share this
        // battle's data rather than the last one's.
        GlobalData = new BattleGlobalData();
        BDStaticInfo info = GlobalData.static_info;
        info.battle_time_scale = setting["battle_time_scale"].AsFloat();
        // Falls back to the battle speed when the setting leaves out the pass-level speed.
        info.pass_level_time_scale = setting.HasField("pass_level_time_scale") ? setting["pass_level_time_scale"].AsFloat() : info.battle_time_scale;
        info.feature_camera_time_scale = setting["feature_camera_time_scale"].AsFloat();
        info.round_interval = setting["round_interval"].AsFloat();
        info.stay_time_before_attack = setting["stay_time_before_attack"].AsInt();
        info.silence_time_after_feature_camera = setting["silence_time_after_feature_camera"].AsInt();
        info.max_silence_time_before_feature_camera = setting["max_silence_time_before_feature_camera"].AsInt();
        info.mana_stone_drop_config_index = setting["mana_stone_drop_config_index"].AsInt();
        info.have_seen_boss = setting["have_seen_boss"].AsBool();
        info.is_has_speed_up_buff = setting["is_has_speed_up_buff"].AsBool();
        info.is_enable_realtime_shadow = setting["enable_realtime_shadow"].AsBool();
        info.no_feature_camera = setting["no_feature_camera"].AsBool();
        info.critical_strike_always_trigger_feature_camera = setting["critical_strike_trigger_feature_camera"].AsBool();
        info.doc_label = setting["doc_label"];
        info.level_config_list = DungeonConfigModel.GetFloorConfigById(input["floor_id"].AsInt());
        info.scenario_name_list = CardBattleConfigData.GetFloorScenario(input["dungeon_id"].AsInt());
        Random = new BattleRandom(input["random_seed"].AsInt());

        BattleUICtl ui = BattleSceneUtil.GetBattleUICtl();
        foreach (BDHandler handler in m_handlers.Values)
        {
            handler.battleGlobalData = GlobalData;
            handler.battleUICtl = ui;
        }
        m_skill_player.battleGlobalData = GlobalData;
        m_skill_player.battleUICtl = ui;
        if (IS_SIMULATOR) CardBattleSimulatorUI.Instance.SetToolBarVisible(true);

        // Only the first scene name is loaded here, and the list is read from the state manager.
        GameObject scene = SimpleObjectPool.instance.AcquireFromPool(BattleStateManager.GetInstance().SceneNameList[0]);
        BattleSceneUtil.AddChild(scene_root.gameObject, scene);
        StartCoroutine(PlaySteps());
    }

    /// <summary>
    /// Shows each step in turn and tells the state manager when it has been shown; ends after the dungeon end.
    /// </summary>
    private IEnumerator PlaySteps()
    {
        BattleStateManager state_mgr = BattleStateManager.GetInstance();
        // The name is checked before each pull, so the loop ends right after the dungeon_end step
        // has been handled.
        for (string step_name = null; step_name != "dungeon_end"; )
        {
            Hashtable step = state_mgr.NextStep();
            // A null step means the state manager is waiting for StepShown, is waiting for a
            // manual skill, or has no steps left; this waits one frame and asks again.
            if (step == null)
            {
                yield return null;
                continue;
            }
            step_name = (string)step["step"];
            BattleSceneUtil.GetBattleUICtl().HideAllArrow(GlobalData.playerList, GlobalData.enemyList);
            if (IS_SIMULATOR) CardBattleSimulatorUI.Instance.SetSkillBtnGroupVisible(false);
            if (step_name == "attack")
            {
                BDOneCardAttack attack = (BDOneCardAttack)step["attack"];
                Debug.Log("BattleDisplay attack: " + attack.attacker.base_info.card_name + " uses " + attack.used_skill.skill_name + " on " + attack.target.base_info.card_name);
                // Changes since the last attack, such as damage over time, a skipped turn or a buff that ran out.
                BattleSceneUtil.HandleBuffDisplay((BDBuffDisplay)step["buff_display"], GlobalData, false);
                // The skill player receives StepShown as its callback, and continue skips the call
                // below, so the next step is held back until that callback runs.
                yield return m_skill_player.PlaySkill(attack, state_mgr.StepShown, false);
                continue;
            }
            Debug.Log("BattleDisplay " + step_name);
            if (step_name == "select_skill")
            {
                ShowSkillBtns((BSMCard)step["card"]);
            }
            else
            {
                // Changes after the level's last attack, such as a death by damage over time.
                if (step_name == "level_end") BattleSceneUtil.HandleBuffDisplay((BDBuffDisplay)step["buff_display"], GlobalData, false);
                // The dungeon_begin, level_begin, level_end and dungeon_end steps each go to their
                // own handler with the whole step table.
                yield return m_handlers[step_name].HandleAction(step);
            }
            // For select_skill this clears a flag that NextStep never set, so the next pull goes
            // on to wait for the choice.
            state_mgr.StepShown();
        }
    }

    /// <summary>
    /// Manual mode: the toolbar shows the active skills of the card whose turn it is, and an arrow marks the card.
    /// </summary>
    private void ShowSkillBtns(BSMCard card)
    {
        List<SkillBtnState> state_list = new List<SkillBtnState>();
        foreach (BSMSkill skill in card.base_info.skill_list)
        {
            if (skill.skill_type == EnumBSMSkillType.Active)
            {
                // A skill still on cooldown is shown gray with its rounds left; for example,
                // cur_cd 2 gives a gray button showing 2.
                state_list.Add(new SkillBtnState { skill_id = skill.skill_id, cd = skill.cur_cd, gray = skill.cur_cd > 0 });
            }
        }
        CardBattleSimulatorUI.Instance.SetSkillBtnState(state_list);
        CardBattleSimulatorUI.Instance.SetSkillBtnGroupVisible(true);
        GlobalData.GetSummonerByBattleCharacter(card).statusView.SetArrowVisible(true);
    }

    public void SetTimeScale(float time_scale)
    {
        Time.timeScale = time_scale;
    }

    public void SetIsAutoBattle(bool is_auto)
    {
        BattleStateManager.GetInstance().DungeonInfo.is_auto_battle = is_auto;
    }

    public void action_skill_selected(Hashtable param)
    {
        JSONObject json = new JSONObject((string)param["str"]);
        // The param's str is JSON text whose selected_skill_id is handed on; a skill that isn't
        // ready is ignored there and the card keeps waiting.
        BattleStateManager.GetInstance().SelectSkill(json["selected_skill_id"].AsInt());
    }
}

/// <summary>
/// The display's own random numbers, seeded from the input's random_seed so a battle shows the same way again.
/// </summary>
public class BattleRandom
{
    private System.Random m_random;

    public BattleRandom(int seed)
    {
        m_random = new System.Random(seed);
    }

    public int RandRangeInt(int min, int max)
    {
        // Next excludes max, so RandRangeInt(0, 10000) gives 0 to 9999.
        return m_random.Next(min, max);
    }
}
