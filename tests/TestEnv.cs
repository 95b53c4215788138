using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestEnv
{
    /// Resets the engine and the simulator flag, and points the Application paths at the repository,
    /// with a fresh writable folder.
    public static string Setup()
    {
        string persistent = Path.Combine(Path.GetTempPath(), "cardbattle-tests", Path.GetRandomFileName());
        Program.SetPaths(Root(), persistent);
        BattleDisplayManager.IS_SIMULATOR = false;
        return persistent;
    }

    /// What the action prints.
    public static string Log(System.Action action)
    {
        var log = new StringWriter();
        var stdout = System.Console.Out;
        System.Console.SetOut(log);
        try { action(); }
        finally { System.Console.SetOut(stdout); }
        return log.ToString();
    }

    private static string Root([CallerFilePath] string file = "")
    {
        return Path.GetDirectoryName(Path.GetDirectoryName(file));
    }
}
