using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestEnv
{
    /// Resets the engine and points the Application paths at the repository, with a fresh writable folder.
    public static string Setup()
    {
        string persistent = Path.Combine(Path.GetTempPath(), "cardbattle-tests", Path.GetRandomFileName());
        Program.SetPaths(Program.FindRoot(), persistent);
        return persistent;
    }
}
