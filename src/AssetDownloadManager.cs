/*
 * Queues assets on the caller's thread and downloads them one by one on a single background
 * thread. AddWaitList works out each url and target path up front and replaces any queued task for
 * the same package and asset. DownloadLoop waits on the lock until work arrives, takes the
 * highest-priority task, buffers the body in memory, saves it, and then calls the callback from
 * the worker thread with a one-item list. UnInit clears the queue and bumps a generation counter,
 * so a download already in flight finishes but its result is dropped. Nothing downloads until Init
 * has started the thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;

/// <summary>
/// Downloads the queued assets one at a time, highest priority first, on a worker thread, into
/// each asset's ".cdel" file, and hands each result to the downloaded callback (status 2 on
/// success). A failed asset counts a retry (the backup url after 4) and is reported after a second.
/// </summary>
public class AssetDownloadManager
{
    private class Task
    {
        public AssetInfo m_asset_info;
        public string m_url;
        public string m_path;
    }

    private static List<Task> m_wait_list = new List<Task>();
    private static object m_lock = new object();
    private static Callback<List<DownloadAssetInfo>> m_downloaded_callback;
    private static Thread m_thread;
    private static HttpClient m_client = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };
    /// <summary>
    /// Bytes read so far by the current download; set back to 0 after each one ends.
    /// </summary>
    private static int m_downloading_size = 0;
    //UnInit后丢弃之前开始的下载结果
    private static int m_generation = 0;

    public static void Init()
    {
        // The thread is started only once; later calls do nothing.
        if (m_thread == null)
        {
            m_thread = new Thread(DownloadLoop) { IsBackground = true };
            m_thread.Start();
        }
    }

    public static void UnInit()
    {
        lock (m_lock)
        {
            m_wait_list.Clear();
            m_generation++;
        }
    }

    public static void SetDownLoadedCallback(Callback<List<DownloadAssetInfo>> callback)
    {
        m_downloaded_callback = callback;
    }

    public static int GetDownloadingSize()
    {
        return m_downloading_size;
    }

    //地址在主线程算好，下载线程不再访问AssetUpdateManager
    public static void AddWaitList(AssetInfo asset_info)
    {
        var task = new Task() { m_asset_info = asset_info, m_url = AssetUpdateManager.GetRealUrl(asset_info), m_path = AssetUpdateManager.GetAssetFullName(asset_info) + AssetUpdateManager.PERSIST_EXP };
        lock (m_lock)
        {
            // At most one task stays queued per package and asset name. A newer request replaces
            // the older one, url included.
            m_wait_list.RemoveAll(t => t.m_asset_info.m_pkg_name == asset_info.m_pkg_name && t.m_asset_info.m_asset_name == asset_info.m_asset_name);
            m_wait_list.Add(task);
            // Pulse wakes the worker if it is waiting for work.
            Monitor.Pulse(m_lock);
        }
    }

    private static void DownloadLoop()
    {
        while (true)
        {
            Task task = null;
            int generation;
            lock (m_lock)
            {
                // The count is checked again after every wake-up, so the worker only goes on with
                // a non-empty list.
                while (m_wait_list.Count == 0)
                {
                    Monitor.Wait(m_lock);
                }
                foreach (var t in m_wait_list)
                {
                    // The strict ">" keeps the earliest queued task among equal priorities. For
                    // example, priorities [1, 3, 3] pick the first 3.
                    if (task == null || t.m_asset_info.m_priority > task.m_asset_info.m_priority)
                    {
                        task = t;
                    }
                }
                m_wait_list.Remove(task);
                // The generation is read under the same lock as the task, so an UnInit after this
                // point marks the task's result as stale.
                generation = m_generation;
            }
            var info = new DownloadAssetInfo() { m_asset_info = task.m_asset_info };
            var watch = Stopwatch.StartNew();
            // Status 2 means downloaded and saved; 3 means failed.
            info.m_down_load_status = Download(task) ? 2 : 3;
            info.m_cost_time = watch.ElapsedMilliseconds;
            m_downloading_size = 0;
            if (info.m_down_load_status != 2)
            {
                // A failure raises the retry count on the shared AssetInfo and waits a second
                // before reporting. That wait also holds back the next download.
                task.m_asset_info.m_retry_times++;
                Thread.Sleep(1000);
            }
            // If UnInit ran after the task was taken, the result is not reported.
            if (generation == m_generation && m_downloaded_callback != null)
            {
                m_downloaded_callback(new List<DownloadAssetInfo>() { info });
            }
        }
    }

    private static bool Download(Task task)
    {
        try
        {
            // .Result blocks the worker thread, and a failure arrives wrapped in an
            // AggregateException, which is why the log uses InnerException.
            using (var stream = m_client.GetStreamAsync(task.m_url).Result)
            using (var memory = new MemoryStream())
            {
                var buff = new byte[8192];
                int len;
                while ((len = stream.Read(buff, 0, buff.Length)) > 0)
                {
                    memory.Write(buff, 0, len);
                    m_downloading_size += len;
                }
                // Success also depends on the save: a false from SaveObject counts as a failed
                // download.
                return CFileUtil.SaveObject(memory.ToArray(), (int)memory.Length, task.m_path);
            }
        }
        catch (Exception e)
        {
            // Any exception, the 30-second client timeout included, ends as a false result after
            // being logged.
            LogManager.CBLog(CB_LOG_TYPE.OTHER, "[Download Fail] " + task.m_url + ": " + (e.InnerException ?? e).Message);
            return false;
        }
    }
}
