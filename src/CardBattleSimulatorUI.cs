/*
 * Drives the battle toolbar: the auto/manual label, the finish button and a grid of skill buttons.
 * CardBattleSimulatorEntry assigns Instance before the battle begins. SetSkillBtnState lays the
 * grid out from a list of states and writes each skill id into its button name. OnSkillBtnClick
 * reads that id back, moves the selection and sends the chosen skill to BattleDisplayManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class CardBattleSimulatorUI : MonoBehaviour
{
    private static CardBattleSimulatorUI m_instance;
    public static CardBattleSimulatorUI Instance
    {
        get { return m_instance; }
        set { m_instance = value; }
    }

    /// <summary>
    /// The selected skill button, shared by SetSkillBtnState, OnSkillBtnClick and
    /// SetSkillBtnSelected.
    /// </summary>
    private Transform m_selected_skill_btn;

	// Use this for initialization
	void Start ()
    {	    
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    public void SetAutoManualBtnText(bool is_auto)
    {
        UILabel lbl = LYUI.GetTrans(transform, "auto_manual_switch_btn/Label").GetComponent<UILabel>();
        lbl.text = (is_auto) ? "自动" : "手动";
    }

    public void SetSkillBtnGroupVisible(bool visible)
    {
        Transform skill_grid = LYUI.GetTrans(transform, "skill_grid");
        NGUITools.SetActive(skill_grid.gameObject, visible);
    }

    public void SetSkillBtnState(List<SkillBtnState> state_list)
    {
        Transform skill_grid = LYUI.GetTrans(transform, "skill_grid");

        // Children past the end of state_list are hidden, and any states beyond the number of
        // children are ignored.
        int len1 = state_list.Count;
        for(int i = 0, len2 = skill_grid.childCount; i < len2; ++i)
        {
            Transform skill_btn = skill_grid.GetChild(i);
            if (i < len1)
            {
                NGUITools.SetActive(skill_btn.gameObject, true);
                
                // The sprite is reset first so that a button selected earlier does not keep its
                // selected look.
                InitSkillBtn(skill_btn);
                SkillBtnState state = state_list[i];
                SetSkillBtnSkillId(skill_btn, state.skill_id);
                SetSkillBtnCDTime(skill_btn, state.cd);
                if (state.gray)
                {
                    SetSkillBtnClickable(skill_btn, false);
                    SetSkillBtnGray(skill_btn);
                }
                else
                {
                    SetSkillBtnClickable(skill_btn, true);
                    SetSkillBtnWhite(skill_btn);
                }

                // The skill id goes into the button name for OnSkillBtnClick to read back.
                skill_btn.name = Util.AddParam(state.skill_id) + "skill_btn";
            }
            else
            {
                NGUITools.SetActive(skill_btn.gameObject, false);
            }
        }
        // Child 0 is selected and disabled unless it is gray: a gray one stays gray and nothing is
        // selected. If state_list is empty it is hidden but still recorded as selected. The grid
        // needs at least one child.
        if (len1 > 0 && state_list[0].gray)
        {
            m_selected_skill_btn = null;
        }
        else
        {
            SetSkillBtnSelected(skill_grid.GetChild(0));
        }
        skill_grid.GetComponent<UIGrid>().Reposition();
    }
    
    public void SetToolBarVisible(bool visible)
    {
        gameObject.SetActive(visible);
    }

    public void OnFinishBtnClick()
    {
        // Display coroutines are stopped before the state manager quits the battle.
        BattleDisplayManager.instance.StopAllCoroutines();
        BattleStateManager.GetInstance().HandleQuit();
    }

    public void OnAutoManualSwitchBtnClick()
    {
        BSMDungeonInfo dungeon = BattleStateManager.GetInstance().DungeonInfo;
        // Flips the flag on the shared dungeon info, then shows the label for the new value.
        dungeon.is_auto_battle = !dungeon.is_auto_battle;

        BattleGlobalData global = BattleDisplayManager.instance.GlobalData;
        SetAutoManualBtnText(dungeon.is_auto_battle);
        if (dungeon.is_auto_battle)
        {
            // Arrows are hidden only when switching to auto, and nothing is shown again when
            // switching to manual.
            BattleSceneUtil.GetBattleUICtl().HideAllArrow(global.playerList, global.enemyList);
        }
    }

    public void OnSkillBtnClick(Transform trans)
    {
        int skill_id = int.Parse(Util.GetParamList(trans.name)[0]);
        // Relies on SetSkillBtnState having run first; a gray child 0 leaves no selection.
        if (m_selected_skill_btn != null)
        {
            SetSkillBtnUnSelected(m_selected_skill_btn);
        }
        // Selecting also disables the button, so the current skill cannot be clicked again until
        // another one is chosen.
        SetSkillBtnSelected(trans);
        Hashtable hashtable = new Hashtable();
        JSONObject input = new JSONObject(JSONObject.Type.OBJECT);
        input.AddField("selected_skill_id", skill_id);
        // The choice is sent as a JSON string under the key "str".
        hashtable.Add("str", input.ToString());
        BattleDisplayManager.instance.action_skill_selected(hashtable);
    }


    private void InitSkillBtn(Transform trans)
    {
        UISprite sp = trans.GetComponent<UISprite>();
        sp.spriteName = "Smooth";
    }

    private void SetSkillBtnSelected(Transform trans)
    {
        m_selected_skill_btn = trans;
        UISprite sp = trans.GetComponent<UISprite>();
        sp.spriteName = "Beveled Outline";
        SetSkillBtnClickable(trans, false);
    }

    private void SetSkillBtnUnSelected(Transform trans)
    {
        UISprite sp = trans.GetComponent<UISprite>();
        sp.spriteName = "Smooth";
        SetSkillBtnClickable(trans, true);
    }

    private void SetSkillBtnClickable(Transform trans, bool clickable)
    {
        trans.GetComponent<UIButton>().isEnabled = clickable;
    }

    private void SetSkillBtnGray(Transform trans)
    {
        UISprite sp = trans.GetComponent<UISprite>();
        sp.spriteName = "Flat Outline";
    }

    private void SetSkillBtnWhite(Transform trans)
    {
        UISprite sp = trans.GetComponent<UISprite>();
        sp.spriteName = "Smooth";
    }

    private void SetSkillBtnCDTime(Transform trans, int cd_time)
    {
        GameObject cd_lbl = LYUI.GetTrans(trans, "cd_lbl").gameObject;
        // A cooldown of zero or less hides the label.
        if(cd_time <= 0)
        {
            NGUITools.SetActive(cd_lbl, false);
        }
        else
        {
            NGUITools.SetActive(cd_lbl, true);
            cd_lbl.GetComponent<UILabel>().text = cd_time.ToString();
        }
    }

    private void SetSkillBtnSkillId(Transform trans, int skill_id)
    {
        LYUI.GetTrans(trans, "skill_id_lbl").GetComponent<UILabel>().text = skill_id.ToString();
    }
}
