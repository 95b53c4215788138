// The host: does the engine's part for the game's scripts. It sets the Application paths, builds the
// scene that a command names, runs frames and reads typed commands (see HostShell).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[AttributeUsage(AttributeTargets.Method)]
public class HostCommandAttribute : Attribute
{
    public readonly string name;
    public HostCommandAttribute(string name) { this.name = name; }
}

public static class Program
{
    public static int Main(string[] args)
    {
        var commands = typeof(Program).Assembly.GetTypes()
            .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
            .Where(m => m.GetCustomAttribute<HostCommandAttribute>() != null)
            .ToDictionary(m => m.GetCustomAttribute<HostCommandAttribute>().name);
        if (args.Length == 0 || !commands.ContainsKey(args[0]))
        {
            Console.WriteLine("usage: host COMMAND [ARGS]; commands: " + string.Join(", ", commands.Keys.OrderBy(k => k)));
            return 1;
        }
        SetPaths(FindRoot(), Environment.GetEnvironmentVariable("HOST_DATA") ?? Path.Combine(Path.GetTempPath(), "cardbattle-host"));
        commands[args[0]].Invoke(null, new object[] { args.Skip(1).ToArray() });
        return 0;
    }

    /// The repository: the nearest folder above the working folder or the program that has Assets/.
    public static string FindRoot()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
        {
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "Assets")) && Directory.Exists(Path.Combine(dir.FullName, "src")))
                    return dir.FullName;
            }
        }
        return Directory.GetCurrentDirectory();
    }

    public static void SetPaths(string root, string persistent)
    {
        EngineLoop.Reset();
        Database.Clear();
        Directory.CreateDirectory(persistent);
        Application.dataPath = Path.Combine(root, "Assets");
        Application.streamingAssetsPath = Path.Combine(Application.dataPath, "StreamingAssets");
        Application.persistentDataPath = persistent;
    }
}
