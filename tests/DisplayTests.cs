/*
 * Runs the simulator scene end to end through clicks and typing sent by HostShell. It checks what
 * the display shows: placed fighters, win and loss results, the manual skill grid, level changes
 * and effect playback. Start stores card ids in the setup slots through PlayerPrefs, builds the
 * scene and clicks start. The tests then run frames with EngineLoop.RunUntil until a condition
 * holds. Tests that change shared config, such as a floor's level list or a skill's bullets,
 * restore it in a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DisplayTests
{
    const string UI = "Simulator/battle_ui/";

    // The simulator's scene with these cards in the slots, its battle started.
    static BattleGlobalData Start(int[] players, int[] monsters)
    {
        TestEnv.Setup();
        // Each slot is keyed by "player-" or "monster-" followed by its index.
        for (int i = 0; i < players.Length; i++) PlayerPrefs.SetInt("player-" + i, players[i]);
        for (int i = 0; i < monsters.Length; i++) PlayerPrefs.SetInt("monster-" + i, monsters[i]);
        SimulatorScene.Build();
        // One frame lets the scene finish building before start is clicked.
        EngineLoop.Step();
        HostShell.Execute("click Simulator/setup/start_btn");
        return BattleDisplayManager.instance.GlobalData;
    }

    [Fact]
    public void BattleIsShownFromPlacedFightersToTheWinWithItsChestAndALaterLossHasNone()
    {
        BattleGlobalData data = Start(new[] { 1006, 2006, 3006 }, new[] { 1001 });
        // Waits until the players are placed and no level transition is running.
        Assert.True(EngineLoop.RunUntil(() => data.playerList.Count > 0 && !data.is_in_pass_level, 10));
        for (int i = 0; i < 3; i++)
            Assert.True(Vector3.Distance(data.current_level_config.self_position[2].list[i], data.playerList[i].transform.localPosition) < 0.001f);
        Assert.True(Vector3.Distance(data.current_level_config.enemy_position[0].list[0], data.enemyList[0].transform.localPosition) < 0.001f);

        // After the battle ends with a win, a chest sits under the scene root and every surviving
        // player plays Win.
        Assert.True(EngineLoop.RunUntil(() => data.resume_param.ContainsKey("dungeon_end"), 120));
        Assert.Equal(1, BattleStateManager.GetInstance().DungeonInfo.is_win);
        Assert.NotNull(BattleSceneUtil.GetSceneRoot().Find("chest"));
        Assert.All(data.playerList.Where(p => !p.is_die), p => Assert.Equal("Win", p.GetComponent<Animator>().CurrentStateName));

        HostShell.Execute("click " + UI + "finish_btn");
        // Each entry is a slot path and the id typed into it: player slot 0 gets 3001, slots 1 and
        // 2 get 0, and monster slot 1 gets 1006.
        foreach (string slot in new[] { "player_root/card_root/0 3001", "player_root/card_root/1 0", "player_root/card_root/2 0", "monster_root/card_root/1 1006" })
        {
            HostShell.Execute("click Simulator/setup/" + slot.Split(' ')[0]);
            HostShell.Execute("type Simulator/setup/card_id_input " + slot.Split(' ')[1]);
        }
        // The restarted battle is a loss and leaves no chest.
        HostShell.Execute("click Simulator/setup/start_btn");
        data = BattleDisplayManager.instance.GlobalData;
        Assert.True(EngineLoop.RunUntil(() => data.resume_param.ContainsKey("dungeon_end"), 120));
        Assert.Equal(0, BattleStateManager.GetInstance().DungeonInfo.is_win);
        Assert.Null(BattleSceneUtil.GetSceneRoot().Find("chest"));
    }

    [Fact]
    public void ManualModeShowsTheCardsSkillsGraysACoolingOneAndUsesTheClickedOne()
    {
        Start(new[] { 1002 }, new[] { 2001 });
        BSMDungeonInfo dungeon = BattleStateManager.GetInstance().DungeonInfo;
        // The cooldowns are set before switching to manual, so the grid shows them.
        dungeon.static_info.player_list[0].base_info.skill_list[0].cur_cd = 2;
        dungeon.static_info.player_list[0].base_info.skill_list[2].cur_cd = 3;
        HostShell.Execute("click " + UI + "auto_manual_switch_btn");
        Assert.Equal("手动", HostShell.Find(UI + "auto_manual_switch_btn/Label").GetComponent<UILabel>().text);
        Assert.True(EngineLoop.RunUntil(() => GameObject.Find(UI + "skill_grid") != null, 30));

        // Button names carry the skill id in brackets. The cooling 104 button has the gray sprite,
        // is disabled and shows its cooldown.
        Transform cooling = HostShell.Find(UI + "skill_grid/[104]skill_btn").transform;
        Assert.Equal("Flat Outline", cooling.GetComponent<UISprite>().spriteName);
        Assert.False(cooling.GetComponent<UIButton>().isEnabled);
        Assert.Equal("2", cooling.Find("cd_lbl").GetComponent<UILabel>().text);
        // The first button, cooling too, stays gray and disabled after another one is clicked.
        Transform first = HostShell.Find(UI + "skill_grid/[786]skill_btn").transform;
        HostShell.Execute("click " + UI + "skill_grid/[101]skill_btn");
        Assert.Equal("Flat Outline", first.GetComponent<UISprite>().spriteName);
        Assert.False(first.GetComponent<UIButton>().isEnabled);
        // Clicking 101 records it as the manual choice.
        Assert.True(EngineLoop.RunUntil(() => dungeon.static_info.verify_info.manual_sequence_dict.Count > 0, 10));
        Assert.Equal(101, dungeon.static_info.verify_info.manual_sequence_dict.Values.First().skill_id);
    }

    [Fact]
    public void AFirstLevelWithAnUnseenBossCameraShowsItsEnemiesAndASecondLevelNeedsNoSecondScenario()
    {
        Start(new[] { 1006 }, new[] { 1001 });
        HostShell.Execute("click " + UI + "finish_btn");
        // Two levels of one enemy each, in dungeon 7 with a single scenario, and no boss entrance seen yet.
        JSONObject input = BattleTests.Input(new[] { 1006, 2006, 3006 }, new[] { 1001, 1001 }, HostShell.Find("Simulator/setup").GetComponent<CardBattleSimulatorEntry>());
        JSONObject enemies = input["players_enemies"]["enemies"];
        // The second monster moves into a new second level, as in the two-level battle tests.
        enemies.AddField(new JSONObject(JSONObject.Type.ARRAY));
        enemies[1].AddField(enemies[0].list[1]);
        enemies[0].list.RemoveAt(1);
        input.SetField("level_count", new JSONObject(2));
        input.SetField("dungeon_id", new JSONObject(7));
        input["display_setting"].SetField("have_seen_boss", new JSONObject(false));
        // The floor's levels in turn, so the first one has the boss camera.
        List<FloorLevelConfig> levels = DungeonConfigModel.GetFloorConfigById(110);
        // Reversing the list returned by GetFloorConfigById changes the levels the battle uses,
        // and finally puts the order back even if an assert fails.
        levels.Reverse();
        try
        {
            BattleStateManager.GetInstance().HandleBegin(input.ToString());
            BattleGlobalData data = BattleDisplayManager.instance.GlobalData;
            Assert.True(EngineLoop.RunUntil(() => data.enemyList.Count > 0 && !data.is_in_pass_level, 10));
            Assert.Equal("Camera_boss", data.current_level_config.boss_enter_camera);
            // With no boss entrance seen yet, the enemies on the first level are still fully
            // opaque.
            Assert.All(data.enemyList, e => Assert.Equal(1, e.GetComponentInChildren<Renderer>().material.GetFloat("_Opacity")));
            Assert.True(EngineLoop.RunUntil(() => data.resume_param.ContainsKey("dungeon_end"), 120));
            // The battle ends on the second level, index 1, without needing a second scenario.
            Assert.Equal(1, data.current_level_index);
        }
        finally { levels.Reverse(); }
    }

    // Points the data folder at a new one that holds only a blank effect prefab of this name.
    static void EffectArt(string name)
    {
        // dir is temp/cardbattle-tests/<random>/Resources/Effect; two GetDirectoryName calls give
        // the random folder, which holds Resources.
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cardbattle-tests", Path.GetRandomFileName(), "Resources/Effect")).FullName;
        File.WriteAllText(Path.Combine(dir, name + ".prefab.json"), "{\"name\":\"" + name + "\",\"components\":[],\"children\":[]}");
        Application.dataPath = Path.GetDirectoryName(Path.GetDirectoryName(dir));
    }

    [Fact]
    public void ASegmentTargetBulletSkillWithMoreBulletsThanSegmentsStillEnds()
    {
        BattleGlobalData data = Start(new[] { 1001 }, new[] { 2001 });
        HostShell.Execute("click " + UI + "auto_manual_switch_btn");
        Assert.True(EngineLoop.RunUntil(() => GameObject.Find(UI + "skill_grid") != null, 30));
        // Skill 102 shoots one bullet more than its attack has segments, so the last one has no targets.
        BSMCardBaseInfo card = BattleStateManager.GetInstance().DungeonInfo.static_info.player_list[0].base_info;
        SkillShow show;
        Assert.True(SkillShowExcel.TryGetSkillShowById(102, card.is_awaken, out show));
        var bullets = show.bulletList;
        // One bullet object is repeated. skillEnd must still be reached although the last bullet
        // has no targets, and finally restores the entry's bullets even on failure.
        var bullet = new ShootBulletInfo { bullet = new Bullet { move_dest = BulletMoveDest.SkillSegmentTargets, effect = new EffectInfo { fileName = "E_bullet", duration = 0.2f } } };
        show.bulletList = new List<List<ShootBulletInfo>> { Enumerable.Repeat(bullet, card.skill_list.First(k => k.skill_id == 102).normal_skill.Count + 1).ToList() };
        EffectArt("E_bullet");
        try
        {
            HostShell.Execute("click " + UI + "skill_grid/[102]skill_btn");
            Assert.True(EngineLoop.RunUntil(() => data.playerList[0].skillEnd, 30));
        }
        finally { show.bulletList = bullets; }
    }

    [Fact]
    public void AReusedEffectPlayedUnderAnotherNameIsReusedByItsFileName()
    {
        TestEnv.Setup();
        SimulatorScene.Build();
        EngineLoop.Step();
        EffectArt("E_pooled");
        EffectInfo info = new EffectInfo { fileName = "E_pooled", follow = false };
        Transform target = new GameObject("target").transform;

        // Played under the name "named" with a duration of 1; it deactivates once it has finished.
        Transform played = EffectPlayer.Instance.PlayEffect(info, target, true, 1f, "named");
        Assert.True(EngineLoop.RunUntil(() => !played.gameObject.activeSelf, 1));
        // A second play without that name returns the same transform, so reuse goes by file name.
        Assert.Same(played, EffectPlayer.Instance.PlayEffect(info, target, true));
    }
}
