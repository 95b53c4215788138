/*
 * Tests the asset update manager against a local HTTP asset server, all under one temp folder. The
 * constructor wipes that folder, points the persistent and streaming paths into it, picks a free
 * loopback port and starts the server there. Publish writes the server's package and files plus
 * the streaming meta, whose md5s and sizes must match those files. Update then drives start, meta
 * load, package update and base-file check in that order. xUnit builds a new instance for each
 * test, so each test starts from an empty folder and a fresh server, which Dispose stops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

public class AssetTests : IDisposable
{
    // One folder for every test: the manager keeps its record paths once made.
    string m_root = Path.Combine(Path.GetTempPath(), "cardbattle-asset-tests");
    string m_url;
    AssetServer m_server;

    public AssetTests()
    {
        TestEnv.Setup();
        // Records left by an earlier test would otherwise be found again, since every test shares
        // this path.
        if (Directory.Exists(m_root)) Directory.Delete(m_root, true);
        Application.persistentDataPath = m_root + "/data";
        Application.streamingAssetsPath = m_root + "/streaming";
        // Port 0 makes the OS choose a free port; the listener is stopped straight away so the
        // server can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        m_url = "http://127.0.0.1:" + port;
        m_server = new AssetServer(m_root + "/svr", port);
    }

    public void Dispose()
    {
        m_server.Stop();
    }

    /// <summary>
    /// Gives the lowercase 32-digit hex form that Entry writes into the meta and op list.
    /// </summary>
    static string Md5(byte[] b) { return Convert.ToHexString(MD5.HashData(b)).ToLower(); }
    static byte[] Bytes(string s) { return Encoding.UTF8.GetBytes(s); }
    /// <summary>
    /// extra goes ahead of md5, so it must end with a comma; for the 5 bytes of "alpha" this gives
    /// {"md5":"&lt;hex&gt;","size":5,"ts":1}.
    /// </summary>
    static string Entry(byte[] b, string extra = "") { return "{" + extra + "\"md5\":\"" + Md5(b) + "\",\"size\":" + b.Length + ",\"ts\":1}"; }
    static string Local(string name) { return AssetUpdateManager.GetAssetFullName("base", name); }

    static byte[] Zip(string name, byte[] content)
    {
        var stream = new MemoryStream();
        // The archive is disposed before ToArray so its directory is written; a disposed
        // MemoryStream still returns its bytes.
        using (var zip = new ZipArchive(stream, ZipArchiveMode.Create))
        using (var entry = zip.CreateEntry(name).Open()) entry.Write(content);
        return stream.ToArray();
    }

    // Serves package "base" (its zip holds the op_ list of the files) and the files, and writes the meta.
    void Publish(params (string key, byte[] bytes)[] files)
    {
        string dir = m_root + "/svr/base/";
        Directory.CreateDirectory(dir);
        // Each file is served under its full key with ".1" appended, and the package zip as
        // base.1.zip.1.
        foreach (var f in files) File.WriteAllBytes(dir + f.key + ".1", f.bytes);
        byte[] op = Bytes("{\"url\":\"" + m_url + "\",\"url_bak\":\"" + m_url + "\",\"file_list\":{" + string.Join(",", files.Select(f => "\"" + f.key + "\":" + Entry(f.bytes))) + "}}");
        byte[] pkg = Zip("op_base.json", op);
        File.WriteAllBytes(dir + "base.1.zip.1", pkg);
        Directory.CreateDirectory(Application.streamingAssetsPath);
        // The package entry gives the zip's own md5 and size, plus op_md5 for the JSON inside it.
        File.WriteAllText(Application.streamingAssetsPath + "/svr_meta.json", "{\"version\":\"1\",\"base_version\":\"1\",\"reload_flag\":0,\"url\":\"" + m_url + "\",\"url_bak\":\"" + m_url + "\",\"pkg\":{\"base\":" + Entry(pkg, "\"op_md5\":\"" + Md5(op) + "\",") + "}}");
    }

    // Starts as the game does, updates the packages, then the base files; gives the size that the check queued.
    static int Update(double seconds, params string[] prefixes)
    {
        AssetUpdateManager.Init();
        AssetUpdateManager.LoadMeta();
        AssetsCommand.Run(seconds);
        // Only forced keys and keys starting with one of these prefixes are expected to be queued.
        AssetUpdateManager.CheckBaseFile(new Dictionary<string, List<string>> { { "base", prefixes.ToList() } });
        int cur = 0, total = 0;
        // Progress is read between the check and the second Run, so total minus cur is the size
        // queued and not yet fetched, 5 for "alpha".
        AssetUpdateManager.GetUpdateProgress(ref cur, ref total);
        AssetsCommand.Run(seconds);
        return total - cur;
    }

    [Fact]
    public void FirstUpdateDownloadsChecksAndRecordsEveryAssetAndSecondFindsNothing()
    {
        Publish(("a.txt---.force", Bytes("alpha")));
        Assert.Equal(5, Update(5));
        Assert.True(AssetUpdateManager.IsFinishedBaseUpdate());
        Assert.Equal("alpha", File.ReadAllText(Local("a.txt")));
        Assert.True(AssetUpdateManager.IsAssetDownloaded("base", "a.txt"));
        // The key "a.txt---.force" splits into the asset name "a.txt" and the param ".force".
        Assert.Equal(".force", AssetUpdateManager.GetAssetInfo("base", "a.txt").m_param);
        Assert.Null(AssetUpdateManager.GetAssetInfo("base", "none.txt"));
        // With the record matching the server, the second pass queues nothing.
        Assert.Equal(0, Update(5));
        int cur = 0, total = 0;
        AssetUpdateManager.GetUpdateProgress(ref cur, ref total);
        Assert.Equal(0, total);
        Assert.Contains("a.txt---.force", File.ReadAllText(AssetUpdateManager.GetAssetPath() + AssetUpdateManager.ASSET_FILE_NAME));
    }

    [Fact]
    public void FileWhoseMd5DiffersIsRefusedDeletedAndNotRecorded()
    {
        Publish(("a.txt---.force", Bytes("alpha")));
        // Overwritten after Publish, so the meta still carries the md5 of "alpha" and the served
        // bytes no longer match it.
        File.WriteAllText(m_root + "/svr/base/a.txt---.force.1", "tampered");
        var log = new StringWriter();
        var stdout = Console.Out;
        // Console output is captured so the loop can wait for the md5 failure message.
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            AssetUpdateManager.Init();
            AssetUpdateManager.LoadMeta();
            Assert.True(AssetsCommand.Run(30));
            AssetUpdateManager.CheckBaseFile(new Dictionary<string, List<string>> { { "base", new List<string>() } });
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // Steps the engine until the message shows or 30 seconds pass.
            while (!log.ToString().Contains("md5 download") && watch.Elapsed.TotalSeconds < 30) { EngineLoop.Step(); System.Threading.Thread.Sleep(10); }
        }
        finally { Console.SetOut(stdout); }
        Assert.Contains("md5 download", log.ToString());
        Assert.False(AssetUpdateManager.IsFinishedBaseUpdate());
        Assert.False(File.Exists(Local("a.txt")));
        AssetUpdateManager.Init();
        Assert.DoesNotContain("a.txt", File.ReadAllText(AssetUpdateManager.GetAssetPath() + AssetUpdateManager.ASSET_FILE_NAME));
    }

    [Fact]
    public void ZipAssetIsUnpacked()
    {
        Publish(("ui.png---.zip.force", Zip("ui.png", Bytes("pixels"))));
        Update(5);
        Assert.Equal("pixels", File.ReadAllText(Local("ui.png")));
    }

    [Fact]
    public void OnlyForcedKeysAndKeysWithAChosenPrefixAreQueued()
    {
        Publish(("a.txt---.force", Bytes("a")), ("b.txt---", Bytes("b")), ("c.txt---", Bytes("c")));
        // 2 is the forced "a" plus "b", chosen by its prefix; the unchosen "c" adds nothing.
        Assert.Equal(2, Update(5, "b"));
        Assert.True(File.Exists(Local("b.txt")));
        Assert.False(File.Exists(Local("c.txt")));
    }

    [Fact]
    public void AssetQueuedAgainAtAHigherPriorityCountsOnlyItsNewSize()
    {
        Publish(("a.txt---.force", Bytes("alpha")));
        AssetUpdateManager.Init();
        AssetUpdateManager.LoadMeta();
        int cur = 0, before = 0, after = 0;
        AssetUpdateManager.GetUpdateProgress(ref cur, ref before);
        AssetUpdateManager.TryDownLoadAsset(new AssetInfo { m_pkg_name = "base", m_asset_name = "x.txt", m_size = 10 }, 0, false);
        // Queued again at priority 1 with size 30, the total grows by 30 and not by 10 plus 30.
        AssetUpdateManager.TryDownLoadAsset(new AssetInfo { m_pkg_name = "base", m_asset_name = "x.txt", m_size = 30 }, 1, false);
        AssetUpdateManager.GetUpdateProgress(ref cur, ref after);
        Assert.Equal(30, after - before);
    }

    [Fact]
    public void BrokenRecordFileFallsBackToAnEmptyRecord()
    {
        Publish(("a.txt---.force", Bytes("alpha")));
        Update(5);
        // A valid package record without the server file list: the records start empty and the files come again.
        File.Delete(AssetUpdateManager.GetAssetPath() + AssetUpdateManager.SVR_FILE_LIST_NAME);
        Assert.Equal(5, Update(5));
        Assert.True(AssetUpdateManager.IsFinishedBaseUpdate());
        Assert.Equal("alpha", File.ReadAllText(Local("a.txt")));
        // A truncated package record; after a fresh start the base update must not count as
        // finished.
        File.WriteAllText(AssetUpdateManager.GetAssetPath() + AssetUpdateManager.ASSET_PKG_NAME, "{\"pkg\":{\"base\":");
        AssetUpdateManager.Init();
        AssetUpdateManager.LoadMeta();
        Assert.False(AssetUpdateManager.IsFinishedBaseUpdate());
    }
}
