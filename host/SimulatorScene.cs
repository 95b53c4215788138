// The simulator's scene as the engine would load it: the setup screen, the battle toolbar and the battle scene's roots.
using UnityEngine;

public static class SimulatorScene
{
    /// Builds the scene under a root "Simulator" (frames start it): "Simulator/setup" is the setup screen,
    /// "Simulator/battle_ui" the toolbar (inactive until a battle) and "BattleScene" the battle's roots.
    public static GameObject Build()
    {
        // The root's name is the first part of the paths HostShell.Find resolves, such as
        // Simulator/setup/player_root/card_root/0.
        GameObject root = new GameObject("Simulator");
        Transform setup = Child(root.transform, "setup");
        CardBattleSimulatorEntry entry = setup.gameObject.AddComponent<CardBattleSimulatorEntry>();
        // Both sides get the same layout: side/card_root with five slots named "0" to "4", each
        // holding a child "Label".
        foreach (string side in new[] { "monster_root", "player_root" })
        {
            Transform card_root = Child(Child(setup, side), "card_root");
            for (int i = 0; i < 5; i++)
            {
                // The slot is made with no handler, so its click is added on the next line
                // together with the slot itself.
                Transform slot = Button(card_root, i.ToString(), null);
                // slot is declared inside the loop body, so each lambda captures its own slot and
                // clicking "3" passes slot 3.
                slot.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => entry.OnCardBtnClicked(slot)));
                Label(slot, "Label");
            }
        }
        // The input and slider are what HostShell's "type" and "slide" commands drive. Their
        // onSubmit and onChange lists call the entry's handlers.
        entry.card_id_input = Child(setup, "card_id_input").gameObject.AddComponent<UIInput>();
        entry.card_id_input.onSubmit.Add(new EventDelegate(entry.OnCardIdInputSubmit));
        entry.error_lbl = Label(setup, "error_lbl");
        entry.speed_slider = Child(setup, "speed_slider").gameObject.AddComponent<UISlider>();
        entry.speed_slider.onChange.Add(new EventDelegate(entry.OnSpeedSliderValueChange));
        entry.speed_lbl = Label(setup, "speed_lbl");
        Button(setup, "start_btn", entry.OnStartBtnClick);

        // The toolbar is built under the same root, next to setup.
        Transform battle_ui = Child(root.transform, "battle_ui");
        CardBattleSimulatorUI ui = battle_ui.gameObject.AddComponent<CardBattleSimulatorUI>();
        Label(Button(battle_ui, "auto_manual_switch_btn", ui.OnAutoManualSwitchBtnClick), "Label");
        Transform skill_grid = Child(battle_ui, "skill_grid");
        skill_grid.gameObject.AddComponent<UIGrid>();
        // Four skill buttons "0" to "3" sit under a UIGrid, each with cd_lbl and skill_id_lbl
        // labels.
        for (int i = 0; i < 4; i++)
        {
            Transform skill_btn = Button(skill_grid, i.ToString(), null);
            // As with the card slots, each lambda captures its own skill_btn.
            skill_btn.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => ui.OnSkillBtnClick(skill_btn)));
            Label(skill_btn, "cd_lbl");
            Label(skill_btn, "skill_id_lbl");
        }
        Button(battle_ui, "finish_btn", ui.OnFinishBtnClick);
        // The toolbar is deactivated only after all its children exist. Because HostShell.Find
        // requires activeInHierarchy, its buttons cannot be clicked until something activates it.
        battle_ui.gameObject.SetActive(false);

        // BattleScene is a second root, not a child of Simulator.
        GameObject scene = new GameObject("BattleScene");
        foreach (string name in new[] { "scene_root", "Role_Root", "boss_enter_camera_root", "effect_root", "particle_effect_recycler" })
        {
            Child(scene.transform, name);
        }
        Child(scene.transform, "effect_player").gameObject.AddComponent<EffectPlayer>();
        Child(scene.transform, "battle_info").gameObject.AddComponent<BattleUICtl>();
        Child(scene.transform, "drop_manager").gameObject.AddComponent<DropManager>();
        GameObject cam = Child(scene.transform, "battle_camera").gameObject;
        // The battle camera gets Animator, BattleCamAnimatorCtl, Camera and CameraShake, in that
        // order.
        foreach (System.Type type in new[] { typeof(Animator), typeof(BattleCamAnimatorCtl), typeof(Camera), typeof(CameraShake) }) cam.AddComponent(type);
        // BattleDisplayManager is added last, after every child of BattleScene exists.
        scene.AddComponent<BattleDisplayManager>();
        return root;
    }

    static Transform Child(Transform parent, string name)
    {
        Transform t = new GameObject(name).transform;
        // With worldPositionStays false, the child keeps its default local transform instead of
        // being adjusted to the parent.
        t.SetParent(parent, false);
        return t;
    }

    static UILabel Label(Transform parent, string name)
    {
        return Child(parent, name).gameObject.AddComponent<UILabel>();
    }

    static Transform Button(Transform parent, string name, EventDelegate.Callback on_click)
    {
        Transform t = Child(parent, name);
        t.gameObject.AddComponent<UISprite>();
        UIButton button = t.gameObject.AddComponent<UIButton>();
        // A null on_click leaves the button without a handler, for callers that add one bound to
        // the button itself.
        if (on_click != null) button.onClick.Add(new EventDelegate(on_click));
        return t;
    }
}
