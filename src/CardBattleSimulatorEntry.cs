/*
 * Sets up the card battle simulator screen and hands a finished battle description to
 * BattleStateManager. Start loads game data, then fills each player and monster slot button from
 * PlayerPrefs and sets up the speed slider. A slot's card id is kept in the button's own name:
 * Util.AddParam writes it there and Util.GetParamList(...)[0] reads it back. Clicking a slot
 * selects it, and submitting the id input writes the id to both that button and PlayerPrefs. The
 * start button collects the filled slots, builds the JSON input with GetInput and FakeCard, and
 * then runs BattleBegin.
 */
using UnityEngine;
using System.Collections.Generic;
using static game_main.game_card;
using System;

public class CardBattleSimulatorEntry : MonoBehaviour
{
    /// <summary>
    /// Slot button that was clicked last, and the only target of OnCardIdInputSubmit. It stays null
    /// until the first click, and while it is null a submit does nothing.
    /// </summary>
    private Transform m_selected_btn;
    public UIInput card_id_input;
    public UILabel error_lbl;
    public UISlider speed_slider;
    public UILabel speed_lbl;

    /// <summary>
    /// Assigned in Start; no other assignment appears here.
    /// </summary>
    private static CardBattleSimulatorEntry m_instance;
    public static CardBattleSimulatorEntry Instance
    {
        get { return m_instance; }
    }

    /// <summary>
    /// PlayerPrefs key that holds the battle speed as a string. The slider setup, the slider change
    /// handler and GetInput all read or write it.
    /// </summary>
    private const string BATTLE_SPEED = "BATTLE_SPEED";

	// Use this for initialization
	void Start ()
    {
        BattleDisplayManager.IS_SIMULATOR = true;
        UICamera.need_send_log = false;
        m_instance = this;

        // GameData has to be loaded before any submit or start, because OnCardIdInputSubmit and
        // FakeCard both look cards up in it.
        GameData.Init();
        DocmData.Init();
        SkillShowModel.LoadData(false);
        ResMgr.StaticInit();

        error_lbl.text = string.Empty;
        SetMonsterCardRoot();
        SetPlayerCardRoot();

        SetSettingSpeed();
    }
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    private void SetMonsterCardRoot()
    {
        // Slot i reads its id from key "monster-"+i, where 0 means empty and shows "无". The id
        // goes into the button name so later handlers need no separate array.
        Transform card_root = LYUI.GetTrans(transform, "monster_root/card_root");
        for(int i = 0, len = card_root.childCount; i < len; ++i)
        {
            Transform card_btn = card_root.GetChild(i);

            int card_id = PlayerPrefs.GetInt("monster-" + i, 0);
            UILabel label = LYUI.GetTrans(card_btn, "Label").GetComponent<UILabel>();
            label.text = (card_id == 0) ? "无" : card_id.ToString();

            card_btn.name = Util.AddParam(card_id) + "card_btn";
        }
    }

    private void SetPlayerCardRoot()
    {
        // Uses the same scheme with "player-" keys. These keys must match the ones
        // OnCardIdInputSubmit writes.
        Transform card_root = LYUI.GetTrans(transform, "player_root/card_root");
        for (int i = 0, len = card_root.childCount; i < len; ++i)
        {
            Transform card_btn = card_root.GetChild(i);

            int card_id = PlayerPrefs.GetInt("player-" + i, 0);
            UILabel label = LYUI.GetTrans(card_btn, "Label").GetComponent<UILabel>();
            label.text = (card_id == 0) ? "无" : card_id.ToString();

            card_btn.name = Util.AddParam(card_id) + "card_btn";
        }
    }

    private void SetSettingSpeed()
    {
        // The default "2.4" puts the slider at (2.4 - 0.1) / 2.9, about 0.79.
        string speed = PlayerPrefs.GetString(BATTLE_SPEED, "2.4");
        SetSpeedSlider(speed);
        SetSpeedText(speed);
    }

    private void SetSpeedSlider(string speed)
    {
        float real_speed = float.Parse(speed);
        // Inverse of the mapping in OnSpeedSliderValueChange, from the speed range 0.1 to 3 onto
        // the slider range 0 to 1.
        float slider_value = (real_speed - 0.1f) / (3f - 0.1f);
        speed_slider.value = slider_value;
    }

    private void SetSpeedText(string speed)
    {
        speed_lbl.text = speed;
    }

    public void OnSpeedSliderValueChange()
    {
        float slider_value = speed_slider.value;
        // A slider value of 1 gives 3.0, which "#.#" formats as "3". A value of 0 gives 0.1,
        // formatted as ".1", which float.Parse still reads.
        float real_speed = 0.1f + (3f - 0.1f) * slider_value;
        string speed = real_speed.ToString("#.#");
        PlayerPrefs.SetString(BATTLE_SPEED, speed);
        // Reloads the stored, rounded string, which snaps both the slider and the label to one
        // decimal place.
        SetSettingSpeed();
    }

    public void OnCardBtnClicked(Transform trans)
    {
        // Only one slot is highlighted at a time: the previous one goes back to the normal sprite.
        if(m_selected_btn)
        {
            m_selected_btn.GetComponent<UISprite>().spriteName = "Smooth";
        }
        m_selected_btn = trans;

        // An empty slot holds 0, so the input shows "0" for it.
        int card_id = int.Parse(Util.GetParamList(trans.name)[0]);
        trans.GetComponent<UISprite>().spriteName = "Beveled Outline";
        if(card_id > 0)
        {
            card_id_input.value = card_id.ToString();
        }
        else
        {
            card_id_input.value = "0";
        }
        
    }

    public void OnCardIdInputSubmit()
    {
        error_lbl.text = string.Empty;
        string card_id_str = card_id_input.value;
        // Empty or non-numeric input is ignored without any message, and so is input when no slot
        // is selected.
        if (string.IsNullOrEmpty(card_id_str)) return;

        int card_id;
        if(int.TryParse(card_id_str, out card_id))
        {
            if(m_selected_btn)
            {
                // An id of 0 skips the lookup and clears the slot, so only non-zero ids must
                // exist.
                if(card_id != 0 && GameData.GetCardByID(card_id) == null)
                {
                    error_lbl.text = "卡牌ID不存在!";
                    return;
                }

                m_selected_btn.name = Util.AddParam(card_id) + "card_btn";
                LYUI.GetTrans(m_selected_btn, "Label").GetComponent<UILabel>().text = (card_id == 0) ? "无" : card_id.ToString();

                // The side comes from the grandparent's name: button, then card_root, then
                // player_root or monster_root.
                bool is_player = m_selected_btn.parent.parent.name == "player_root";
                int index = 0;
                // Index is the button's position inside card_root. This is the same i the loaders
                // use, so the saved key matches the slot when it is loaded again.
                for (int i = 0, len = m_selected_btn.parent.childCount; i < len; ++i )
                {
                    if (m_selected_btn.parent.GetChild(i) == m_selected_btn)
                    {
                        index = i;
                        break;
                    }
                }
                PlayerPrefs.SetInt((is_player ? "player-" :  "monster-") + index, card_id);
            }
        }
    }

    public void OnStartBtnClick()
    {
        Transform monster_root = LYUI.GetTrans(transform, "monster_root/card_root");
        Transform player_root = LYUI.GetTrans(transform, "player_root/card_root");

        List<int> monster_card_id_list = new List<int>();
        List<int> player_card_id_list = new List<int>();

        // Only positive ids are kept, in slot order, and empty slots are skipped.
        for(int i = 0, len = monster_root.childCount; i < len; ++i)
        {
            int card_id = int.Parse(Util.GetParamList(monster_root.GetChild(i).name)[0]);
            if(card_id > 0)
            {
                monster_card_id_list.Add(card_id);
            }
        }

        for (int i = 0, len = player_root.childCount; i < len; ++i)
        {
            int card_id = int.Parse(Util.GetParamList(player_root.GetChild(i).name)[0]);
            if (card_id > 0)
            {
                player_card_id_list.Add(card_id);
            }
        }

        // Both sides need at least one card, otherwise the panel stays open with an error.
        if(player_card_id_list.Count == 0)
        {
            error_lbl.text = "一个玩家都没有!";
            return;
        }

        if(monster_card_id_list.Count == 0)
        {
            error_lbl.text = "一个敌人都没有!";
            return;
        }

        gameObject.SetActive(false);

        // The battle UI is given its Instance here, from the sibling "battle_ui", before the
        // battle begins.
        CardBattleSimulatorUI.Instance = LYUI.GetTrans(transform.parent, "battle_ui").GetComponent<CardBattleSimulatorUI>();
        string input = GetInput(player_card_id_list, monster_card_id_list);
        BattleBegin(input);
    }

    private string GetInput(List<int> player_card_id_list, List<int> monster_card_id_list)
    {
        // Most fields are constants. Only the seed, the time scale and the two card lists change
        // from run to run.
        JSONObject input = new JSONObject(JSONObject.Type.OBJECT);
        input.AddField("dungeon_id", 2);
        input.AddField("floor_id", 110);
        input.AddField("floor_index", 0);
        input.AddField("battle_type", 0);
        input.AddField("monster_nest_id", 0);
        input.AddField("monster_nest_lv", 0);
        input.AddField("monster_nest_type", 0);
        input.AddField("is_simulate", false);
        input.AddField("level_count", 1);
        input.AddField("is_skip_show", false);

        // The seed is whole seconds since the Unix epoch, measured from local time and cast to
        // int.
        TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1);
        input.AddField("random_seed", (int)ts.TotalSeconds);
        input.AddField("is_floor_need_protect", false);
        input.AddField("is_video", false);
        input.AddField("is_win_in_video", false);

        JSONObject boss_fight_order = new JSONObject(JSONObject.Type.ARRAY);
        boss_fight_order.AddField(0);
        boss_fight_order.AddField(0);
        boss_fight_order.AddField(0);
        input.AddField("boss_fight_order", boss_fight_order);
        input.AddField("player_max_num", 5);
        input.AddField("is_test", false);

        JSONObject display_setting = new JSONObject(JSONObject.Type.OBJECT);
        // The speed stored by the slider becomes the battle time scale.
        display_setting.AddField("battle_time_scale", float.Parse(PlayerPrefs.GetString(BATTLE_SPEED, "2.4")));
        display_setting.AddField("critical_strike_trigger_feature_camera", true);
        display_setting.AddField("enemy_attack_time", 0.9f);
        display_setting.AddField("feature_camera_time_scale", 1.4f);
        display_setting.AddField("enemy_move_time", 0.9f);
        display_setting.AddField("no_feature_camera", false);
        display_setting.AddField("round_interval", 0.96f);
        display_setting.AddField("camera_shake", true);
        display_setting.AddField("have_seen_boss", true);
        display_setting.AddField("mana_stone_drop_config_index", 0);
        display_setting.AddField("silence_time_after_feature_camera", 13);
        display_setting.AddField("max_silence_time_before_feature_camera", 13);
        display_setting.AddField("is_has_speed_up_buff", false);
        display_setting.AddField("enable_realtime_shadow", true);        
        display_setting.AddField("stay_time_before_attack", 50);
        JSONObject doc_label = new JSONObject(JSONObject.Type.OBJECT);
        doc_label.AddField("9200", "Critical Hit");     //暴击
        doc_label.AddField("9201", "Strong Hit");       //强击
        doc_label.AddField("9202", "Miss");             //未命中
        doc_label.AddField("9203", "Resistance");       //抵抗
        doc_label.AddField("9204", "Skip Turn");        //跳过
        doc_label.AddField("8307", "Recovery");
        doc_label.AddField("8308", "Extra Attack");     //追击
        doc_label.AddField("8309", "Revive");
        display_setting.AddField("doc_label", doc_label);          

        input.AddField("display_setting", display_setting);

        JSONObject players_enemies = new JSONObject(JSONObject.Type.OBJECT);

        JSONObject players = new JSONObject(JSONObject.Type.ARRAY);
        JSONObject enemies = new JSONObject(JSONObject.Type.ARRAY);

        // Players get pk ids 1, 2, 3 and so on, and monsters get -1, -2 and so on, so the two
        // sides never share an id. For example, two players and three monsters get 1, 2 and -1,
        // -2, -3.
        int id = 0;
        foreach(int card_id in player_card_id_list)
        {
            players.AddField(FakeCard(++id, card_id));
        }

        int monster_id = 0;
        // All monsters go into a single inner array, enemies[0].
        enemies.AddField(new JSONObject(JSONObject.Type.ARRAY));
        foreach(int card_id in monster_card_id_list)
        {
            enemies[0].AddField(FakeCard(--monster_id, card_id));
        }

        players_enemies.AddField("players", players);
        players_enemies.AddField("enemies", enemies);
        input.AddField("players_enemies", players_enemies);
        input.AddField("challenge_task", new JSONObject(JSONObject.Type.ARRAY));

        return input.ToString();
    }

    // 开始战斗
    private void BattleBegin(string input)
    {
        // Turns off removal of battle scene, effect and character resources in ResMgr before
        // anything is loaded for this battle.
        ResMgr.SetBattleSceneCanRemove(false);
        ResMgr.SetEffectCanRemove(false);
        ResMgr.SetCharactorCanRemove(false);

        PreLoadScene();

        BattleStateManager m_state_mgr = BattleStateManager.GetInstance();
        List<string> SceneNameList = new List<string>();
        // "SL1" matches the name given to the pooled scene in PreLoadScene.
        SceneNameList.Add("SL1");
        m_state_mgr.SceneNameList = SceneNameList;

        Application.targetFrameRate = 60;
        m_state_mgr.HandleBegin(input);
    }

    // 将场景预加载到对象池
    private void PreLoadScene()
    {
        SimpleObjectPool pool = SimpleObjectPool.instance;
        GameObject battle_scene = ResMgr.GetBattleScene("SL1", null, null, false);
        // The component and the "SL1" name are added before the scene goes into the pool.
        battle_scene.AddComponent<ParticleSystemUnscaledTime>();            
        battle_scene.name = "SL1";
        pool.AddToPool(battle_scene);
    }

    private JSONObject FakeCard(int id, int card_id)
    {
        // card_info is dereferenced below, so card_id must exist in GameData. Submitted non-zero
        // ids are checked against it.
        Card card_info = GameData.GetCardByID(card_id);
        JSONObject card = new JSONObject(JSONObject.Type.OBJECT);

        card.AddField("a", new JSONObject(JSONObject.Type.ARRAY));
        card["a"].AddField(id);                    //pk_id
        card["a"].AddField(card_id);               //id
        card["a"].AddField(1);                     //lv
        card["a"].AddField(card_id);               //passive_id
        card["a"].AddField(100);                   //hp_rate
        card["a"].AddField((card_info.a[6] == 8) ? 1 : 0);      //is_boss
        card["a"].AddField(100000);                //all_hp
        card["a"].AddField(100);                   //cure_rate
        card["a"].AddField(50);                    //decrease_currency_rate
        card["a"].AddField(100);                   //damage_rate
        card["a"].AddField(3000);                  //bd
        card["a"].AddField(5000);                  //md
        card["a"].AddField(1500);                  //po
        card["a"].AddField(1500);                  //np
        card["a"].AddField(3);                     //nhs
        card.AddField("s", new JSONObject(JSONObject.Type.ARRAY));
        // One skill entry with value 1 is added per skill of the card, so the count follows
        // card_info.s.
        for (int i = 0, len = card_info.s.Count; i < len; ++i)
        {
            card["s"].AddField(1);                 //skills
        }
        card.AddField("r_b", new JSONObject(JSONObject.Type.ARRAY));
        return card;
    }
}
