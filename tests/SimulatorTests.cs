/*
 * Tests the card battle simulator's setup screen by building the scene, stepping the engine once,
 * and driving the UI with text commands to HostShell (click, type, slide). Results are read from
 * UILabel texts under the setup root. The tests check that choices survive an EngineLoop.Reset
 * through PlayerPrefs, that bad input is refused, and how the editor component rewrites
 * DebugJson.json.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SimulatorTests
{
    const string SETUP = "Simulator/setup/";

    static void Start()
    {
        // One step runs the components' startup, so the labels hold their values before any test
        // reads them.
        SimulatorScene.Build();
        EngineLoop.Step();
    }

    static string Text(string path) { return HostShell.Find(SETUP + path).GetComponent<UILabel>().text; }

    /// <summary>
    /// Typing into the card id input submits that text for the slot that was clicked last.
    /// </summary>
    static void Submit(string text) { HostShell.Execute("type " + SETUP + "card_id_input " + text); }

    [Fact]
    public void SlotAndSpeedAreSavedAndShownByANewSetup()
    {
        TestEnv.Setup();
        Start();
        // The first card in GameData is used, so the test does not depend on any particular id.
        int id = GameData.GetCard().list[0].id;
        HostShell.Execute("click " + SETUP + "player_root/card_root/1");
        Submit(id.ToString());
        // Slider value 1 shows as 3 in the speed label.
        HostShell.Execute("slide " + SETUP + "speed_slider 1");
        Assert.Equal(id.ToString(), Text("player_root/card_root/1/Label"));
        Assert.Equal("3", Text("speed_lbl"));

        // Reset and rebuild discard the scene objects, so the values seen afterwards must come
        // from saved storage.
        EngineLoop.Reset();
        Start();
        Assert.Equal(id.ToString(), Text("player_root/card_root/1/Label"));
        // A slot that was never set shows the empty-slot text.
        Assert.Equal("无", Text("monster_root/card_root/1/Label"));
        Assert.Equal("3", Text("speed_lbl"));
    }

    [Fact]
    public void BadIdsAndEmptySidesAreRefused()
    {
        TestEnv.Setup();
        Start();
        int id = GameData.GetCard().list[0].id;
        HostShell.Execute("click " + SETUP + "player_root/card_root/0");
        // An id with no card shows the error and leaves the slot empty.
        Submit("999999");
        Assert.Equal("卡牌ID不存在!", Text("error_lbl"));
        Assert.Equal("无", Text("player_root/card_root/0/Label"));
        Submit(id.ToString());
        // Empty text leaves the slot's card as it was.
        Submit("");
        Assert.Equal(id.ToString(), Text("player_root/card_root/0/Label"));

        HostShell.Execute("click " + SETUP + "start_btn");
        // The player side has a card but no monster slot does, so start is refused.
        Assert.Equal("一个敌人都没有!", Text("error_lbl"));
        Submit("0");
        Assert.Equal("无", Text("player_root/card_root/0/Label"));
        // Submitting 0 clears the slot and stores 0 under player-0; the -1 default tells a stored
        // 0 apart from a missing key.
        Assert.Equal(0, PlayerPrefs.GetInt("player-0", -1));
        HostShell.Execute("click " + SETUP + "start_btn");
        // With both sides now empty, the player-side message is the one shown.
        Assert.Equal("一个玩家都没有!", Text("error_lbl"));
    }

    [Fact]
    public void EditorTurnsZeroFieldsToOneAndSavesOnlyChanges()
    {
        string dir = TestEnv.Setup();
        string file = Path.Combine(dir, "Resources", "Config", "DebugJson.json");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.Copy(Path.Combine(Application.dataPath, "Resources", "Config", "DebugJson.json"), file);
        // The editor writes the copy in the temporary folder, not the repository's own config.
        Application.dataPath = dir;
        // The editor runs as outside play mode, and the finally block restores play mode for the
        // tests that follow.
        Application.isPlaying = false;
        try
        {
            new GameObject("editor").AddComponent<CardBattleSimulatorEditor>();
            EngineLoop.Step();
            JSONObject json = new JSONObject(File.ReadAllBytes(file), false);
            Assert.Equal(1, json["game_card"].AsInt());
            Assert.Equal(1, json["doc_skill_effect"].AsInt());
            // Fields that are absent stay absent; only fields present as zero become 1.
            Assert.False(json.HasField("game_card_ability"));

            EngineLoop.Reset();
            File.WriteAllText(file, "{\"game_card\":1}");
            new GameObject("editor").AddComponent<CardBattleSimulatorEditor>();
            EngineLoop.Step();
            // A file that needs no change is left byte for byte as it was.
            Assert.Equal("{\"game_card\":1}", File.ReadAllText(file));
        }
        finally { Application.isPlaying = true; }
    }
}
