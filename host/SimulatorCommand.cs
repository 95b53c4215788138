// simulator: the card battle simulator's scene, played by typed commands. editor: the simulator's editor preparation.
using UnityEngine;

public static class SimulatorCommand
{
    [HostCommand("simulator")]
    public static void Simulator(string[] args)
    {
        SimulatorScene.Build();
        EngineLoop.Step();
        HostShell.Loop();
    }

    [HostCommand("editor")]
    public static void Editor(string[] args)
    {
        Application.isPlaying = false;
        new GameObject("editor").AddComponent<CardBattleSimulatorEditor>();
        EngineLoop.Step();
        Debug.Log(System.IO.File.ReadAllText(Application.dataPath + "/Resources/Config/DebugJson.json"));
    }
}
