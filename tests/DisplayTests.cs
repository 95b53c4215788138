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
        for (int i = 0; i < players.Length; i++) PlayerPrefs.SetInt("player-" + i, players[i]);
        for (int i = 0; i < monsters.Length; i++) PlayerPrefs.SetInt("monster-" + i, monsters[i]);
        SimulatorScene.Build();
        EngineLoop.Step();
        HostShell.Execute("click Simulator/setup/start_btn");
        return BattleDisplayManager.instance.GlobalData;
    }

    [Fact]
    public void BattleIsShownFromPlacedFightersToTheWinWithItsChestAndALaterLossHasNone()
    {
        BattleGlobalData data = Start(new[] { 1006, 2006, 3006 }, new[] { 1001 });
        Assert.True(EngineLoop.RunUntil(() => data.playerList.Count > 0 && !data.is_in_pass_level, 10));
        for (int i = 0; i < 3; i++)
            Assert.True(Vector3.Distance(data.current_level_config.self_position[2].list[i], data.playerList[i].transform.localPosition) < 0.001f);
        Assert.True(Vector3.Distance(data.current_level_config.enemy_position[0].list[0], data.enemyList[0].transform.localPosition) < 0.001f);

        Assert.True(EngineLoop.RunUntil(() => data.resume_param.ContainsKey("dungeon_end"), 120));
        Assert.Equal(1, BattleStateManager.GetInstance().DungeonInfo.is_win);
        Assert.NotNull(BattleSceneUtil.GetSceneRoot().Find("chest"));
        Assert.All(data.playerList.Where(p => !p.is_die), p => Assert.Equal("Win", p.GetComponent<Animator>().CurrentStateName));

        HostShell.Execute("click " + UI + "finish_btn");
        foreach (string slot in new[] { "player_root/card_root/0 3001", "player_root/card_root/1 0", "player_root/card_root/2 0", "monster_root/card_root/1 1006" })
        {
            HostShell.Execute("click Simulator/setup/" + slot.Split(' ')[0]);
            HostShell.Execute("type Simulator/setup/card_id_input " + slot.Split(' ')[1]);
        }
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
        dungeon.static_info.player_list[0].base_info.skill_list[2].cur_cd = 3;
        HostShell.Execute("click " + UI + "auto_manual_switch_btn");
        Assert.Equal("手动", HostShell.Find(UI + "auto_manual_switch_btn/Label").GetComponent<UILabel>().text);
        Assert.True(EngineLoop.RunUntil(() => GameObject.Find(UI + "skill_grid") != null, 30));

        Transform cooling = HostShell.Find(UI + "skill_grid/[104]skill_btn").transform;
        Assert.Equal("Flat Outline", cooling.GetComponent<UISprite>().spriteName);
        Assert.False(cooling.GetComponent<UIButton>().isEnabled);
        Assert.Equal("2", cooling.Find("cd_lbl").GetComponent<UILabel>().text);
        HostShell.Execute("click " + UI + "skill_grid/[101]skill_btn");
        Assert.True(EngineLoop.RunUntil(() => dungeon.static_info.verify_info.manual_sequence_dict.Count > 0, 10));
        Assert.Equal(101, dungeon.static_info.verify_info.manual_sequence_dict.Values.First().skill_id);
    }
}
