// assets [FOLDER]: starts the asset server stand-in on FOLDER (no server without one), brings the
// packages of the meta and then the base files up to date, printing the progress and each asset saved.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class AssetsCommand
{
    [HostCommand("assets")]
    public static void Assets(string[] args)
    {
        AssetServer server = args.Length > 0 ? new AssetServer(args[0], new Uri(SvrMetaManager.GetMetaData()["url"].str).Port) : null;
        AssetUpdateManager.Init();
        AssetUpdateManager.LoadMeta();
        bool finished = Run(5);
        if (finished)
        {
            AssetUpdateManager.UpdatePkgVersion();
            AssetUpdateManager.CheckBaseFile(new Dictionary<string, List<string>>());
            finished = Run(5);
        }
        Console.WriteLine(finished ? "base update finished" : "base update unfinished");
        if (server != null) server.Stop();
    }

    /// Runs frames until the base update has finished or the seconds have passed, printing the progress as it changes.
    public static bool Run(double seconds)
    {
        string last = null;
        var watch = Stopwatch.StartNew();
        while (true)
        {
            EngineLoop.Step();
            int cur = 0, total = 0;
            AssetUpdateManager.GetUpdateProgress(ref cur, ref total);
            string progress = "progress " + cur + "/" + total;
            if (progress != last) Console.WriteLine(last = progress);
            if (AssetUpdateManager.IsFinishedBaseUpdate()) return true;
            if (watch.Elapsed.TotalSeconds > seconds) return false;
            Thread.Sleep(10);
        }
    }
}
