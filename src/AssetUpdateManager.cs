/*
 * Keeps downloadable game assets on disk in step with the server's metadata, which it reads,
 * checks and saves as JSON files under the persistent data path. Init must run first: it sets the
 * save path and the key separator, merges the pending update record into the local file record,
 * and falls back to the copies shipped in StreamingAssets when the saved package or server list
 * data fail validation. LoadMeta queues whole package zips whose op_md5 changed, and CheckBaseFile
 * queues single files whose md5 differs from every local record. Finished downloads come back
 * through DownloadedCallback, are split by HandleDownloadList into forwarded results and retries,
 * and are recorded by ProcessAssetsFileInfoUpdate; SaveLocalAssetsInfo then persists only what
 * changed. Lists handed between callers use a separate lock object each, drained by copying under
 * the lock and processing outside it, while the wait list and the JSON records are used without
 * locks.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class AssetUpdateManager
{
    /// <summary>
    /// Feature markers are matched by substring (string.Contains), against the param part of an
    /// asset key or against the whole key. So a param such as ".zip.force" carries both the zip and
    /// force features.
    /// </summary>
    public const string FEATURE_FORCE = ".force";
    private const string FEATURE_ZIP = ".zip";
    private const string FEATURE_COMPRESS = ".compress";
    public const string FEATURE_OPTION = ".option";
    private const string FEATURE_ASSETBUNDLE = ".assetbundle";
    /// <summary>
    /// File extensions that GetAssetType maps to an AssetType. ".bytes" is matched only when the
    /// caller passes a name that already has that extension; the suffix probing for bare names does
    /// not try it.
    /// </summary>
    private const string FEATURE_TEXT = ".txt";
    private const string FEATURE_LUA = ".lua";
    private const string FEATURE_PNG = ".png";
    private const string FEATURE_BYTES = ".bytes";

    //base包名
    private static string m_base_pkg_name = "base";
    //训练场资源更新后重新加载base包
    private static bool m_need_reload_base = false;
    //本次下载的文件列表
    private static List<AssetInfo> m_wait_download_list = new List<AssetInfo>();
    //待拷贝的文件列表
    private static List<AssetInfo> m_wait_copy_list = new List<AssetInfo>();
    //待重新下载的文件列表
    private static List<AssetInfo> m_wait_redownload_list = new List<AssetInfo>();
    /// <summary>
    /// Guards m_wait_redownload_list, which AddReDownLoadedList fills and
    /// ProcessAssetsWaitReDownload and ClearDownloadData empty.
    /// </summary>
    private static object m_lock_wait_redownload_list = new object();
    /// <summary>
    /// Guards m_temp_server_file_data, written by SaveServerFileList while a package is unzipped
    /// and taken over by UpdateSeverFileData.
    /// </summary>
    private static object m_lock_temp_server_data = new object();

    //需要下载或者拷贝的文件总大小
    private static int m_needful_assets_total_size = 0;
    //已下载或者拷贝的文件大小
    private static int m_needful_assets_loaded_size = 0;

    /// <summary>
    /// Separator array for string.Split, built from SPLIT by Init. The key-splitting methods use
    /// it, so they need Init to have run.
    /// </summary>
    private static string[] SPLIT_CHAR = null;

    //需要处理的已下载的文件列表
    private static List<DownloadAssetInfo> m_handle_download_list = new List<DownloadAssetInfo>();
    /// <summary>
    /// Scratch list filled from m_handle_download_list under the lock, so the lock is held only
    /// while the entries are moved, not while they are handled.
    /// </summary>
    private static List<DownloadAssetInfo> m_tmp_handle_download_list = new List<DownloadAssetInfo>();
    private static object m_lock_downloaded_list = new object();

    /// <summary>
    /// Set by SetDiskFull and reset to false by Init.
    /// </summary>
    public static bool m_disk_full = false;
    private static bool m_stop_download = false;
    /// <summary>
    /// Separates an asset's name from its param inside an asset key; for example "a.lua---.zip"
    /// holds the name "a.lua" and the param ".zip".
    /// </summary>
    public const string SPLIT = "---";
    /// <summary>
    /// Suffix of a freshly written, not yet verified file. MovePreAssetToDisk checks the md5 of
    /// "&lt;name&gt;.cdel" and then renames or unzips it to "&lt;name&gt;".
    /// </summary>
    public const string PERSIST_EXP = ".cdel";

    //需要处理的已下载成功或从本地解压出来的文件列表
    private static List<DownloadedAssetInfo> m_downloaded_info_list = new List<DownloadedAssetInfo>();
    /// <summary>
    /// Scratch copy of m_downloaded_info_list, filled under m_lock_downloaded_info_list and
    /// processed after the lock is released.
    /// </summary>
    private static List<DownloadedAssetInfo> m_tmp_downloaded_info_list = new List<DownloadedAssetInfo>();
    private static object m_lock_downloaded_info_list = new object();

    //定义全局资源下载路径
    private static string m_asset_save_path = string.Empty;

    //本地asset meta数据
    private static JSONObject m_local_pkg_data;
    /// <summary>
    /// Saved file records, keyed package then full asset key, each entry holding md5, size and ts;
    /// Init merges the update record into it.
    /// </summary>
    private static JSONObject m_local_file_data;
    /// <summary>
    /// Entries recorded since the last start; SaveLocalAssetsInfo writes only this file, and the
    /// next Init merges it into the file record and empties it.
    /// </summary>
    private static JSONObject m_update_file_data;
    /// <summary>
    /// File records shipped in StreamingAssets; an asset whose md5 matches here is read from the
    /// shipped copy instead of being downloaded.
    /// </summary>
    private static JSONObject m_raw_file_data;
    /// <summary>
    /// Server file list with "url", "url_bak" and a "pkg" object of package to asset key to info.
    /// Packages sit under "pkg" here but at the top level in the other file records.
    /// </summary>
    private static JSONObject m_local_server_file_data;
    /// <summary>
    /// Server list entries staged while packages are unzipped, merged into m_local_server_file_data
    /// by UpdateSeverFileData.
    /// </summary>
    private static JSONObject m_temp_server_file_data;
    public const string ASSET_PKG_NAME = "asset_info_pkg.json";
    public const string ASSET_FILE_NAME = "asset_info_file.json";
    public const string UPDATE_FILE_NAME = "update_info_file.json";
    public const string SVR_FILE_LIST_NAME = "svr_file_list.json";
    public const string FILE_LIST_NAME = "file_list.json";
    public const string FORCE_ZIP_NAME = ".zip";

    /// <summary>
    /// Package to asset name to full asset key ("name---param"); the first registration of a name
    /// wins because every add is guarded by ContainsKey.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> m_pkg_asset_dict = new Dictionary<string, Dictionary<string, string>>();
    /// <summary>
    /// Maps the text before the first '.' of a key to the asset name, so a key "a%b.lua---.zip"
    /// registers "a%b". HasAssetKey looks names up here.
    /// </summary>
    private static Dictionary<string, string> m_asset_name_dict = new Dictionary<string, string>();
    /// <summary>
    /// Package to asset name to param (the text after SPLIT), read by GetAssetParam when
    /// ParseAssetInfo builds an AssetInfo.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> m_asset_param_dict = new Dictionary<string, Dictionary<string, string>>();
    private static byte[] m_uncompress_buff = null;

    private static Callback<List<DownloadAssetInfo>> att;
    /// <summary>
    /// m_load_url and m_load_bak_url build single-file URLs and come from the server file list or a
    /// package's op JSON; the pkg pair comes from the server meta and builds package zip URLs.
    /// GetRealUrl switches to the bak variants after more than four retries.
    /// </summary>
    private static string m_load_url = string.Empty;
    private static string m_load_bak_url = string.Empty;
    private static string m_load_pkg_url = string.Empty;
    private static string m_load_pkg_bak_url = string.Empty;
    private static string m_pkg_version = string.Empty;
    private static string m_base_version = string.Empty;

    /// <summary>
    /// 标记是否状态发生变化
    /// </summary>
    private static bool pkg_update = false;

    /// <summary>
    /// 标志是否文件发生变化
    /// </summary>
    private static int file_update = 0;

    /// <summary>
    /// Built lazily on first read. The check compares with string.Empty, so the value is filled in
    /// once and then reused.
    /// </summary>
    public static string ASSETS_RELEASE_PATH
    {
        get
        {
            if(m_release_path == string.Empty)
            {
                m_release_path = Application.streamingAssetsPath + "/AssetSvr/Android/";
            }
            return m_release_path;
        }
    }

    /// <summary>
    /// Read and written only through UpdateInterval.
    /// </summary>
    private static int update_meta_interval = 200; //毫秒
    private static string m_release_path = string.Empty;
    /// <summary>
    /// Editor-side folder used as the source path of debug assets (GetRawAssetPath) and of the
    /// debug meta file (CheckAndMergeDebugJson).
    /// </summary>
    public static string PACKAGE_GEN_PATH = "./Assets/AssetSvr/Android/";
    public static string PACKAGE_PLATFORM_PUBLISH_PATH = "./Assets/StreamingAssets/AssetSvr/Android/";

    public static void Init()
    {
        // Each record starts as a fresh JSONObject, so a missing file leaves its record as this
        // empty instance and not a stale one from an earlier Init.
        m_needful_assets_total_size = 0;

        m_local_pkg_data = new JSONObject();
        m_local_file_data = new JSONObject();
        m_update_file_data = new JSONObject();
        m_raw_file_data = new JSONObject();
        m_local_server_file_data = new JSONObject();

        // Must be set before any asset key is split in CheckBaseFile, RecordAssetKey or
        // GetAssetInfoByFullName.
        SPLIT_CHAR = new string[] {SPLIT};

        // The save path has to exist before any file name is built. GetAssetUpdateFileName also
        // caches its result on first use, so it must not be called earlier.
        SetAssetPath();

        ReadLocalAssetsInfo(ref m_local_pkg_data, GetAssetPkgName());
        ReadLocalAssetsInfo(ref m_local_file_data, GetAssetFileName());
        ReadLocalAssetsInfo(ref m_update_file_data, GetAssetUpdateFileName());
        ReadLocalAssetsInfo(ref m_local_server_file_data, GetSvrFileListName());

        // A record that did not load as an object becomes empty. One that loaded but has an entry
        // without md5 or size is also emptied, and in release builds the whole asset folder is
        // wiped.
        if (m_local_file_data.type == JSONObject.Type.OBJECT)
        {
            ValidityCheckAndSetRight(ref m_local_file_data);
        }
        else
        {
            m_local_file_data = new JSONObject(JSONObject.Type.OBJECT);
        }
        if (m_update_file_data.type == JSONObject.Type.OBJECT)
        {
            ValidityCheckAndSetRight(ref m_update_file_data);
        }
        else
        {
            m_update_file_data = new JSONObject(JSONObject.Type.OBJECT);
        }
        // Entries recorded in the last run overwrite matching keys in the file record; the merged
        // result is saved and the update file emptied, so the update file only ever holds changes
        // since this start.
        Merge2MetaJson(m_local_file_data, m_update_file_data);
        CFileUtil.SaveDecryptString(m_local_file_data.ToString(), GetAssetFileName());
        m_update_file_data.Clear();
        CFileUtil.SaveDecryptString(m_update_file_data.ToString(), GetAssetUpdateFileName());

        // The server list check runs only when the package check passes, because || stops at the
        // first failure. Each failing check empties its record and wipes the asset folder.
        if (!CheckPkgAndSetRight(ref m_local_pkg_data) || !CheckLocalFileAndSetRight(ref m_local_server_file_data))
        {
            //加载原始资源列表
            ReadRawAssetsInfo(ref m_local_pkg_data, ASSETS_RELEASE_PATH + ASSET_PKG_NAME);
            // Reload both records from the encrypted copies shipped with the app and check them
            // again.
            ReadRawAssetsInfo(ref m_local_server_file_data, ASSETS_RELEASE_PATH + SVR_FILE_LIST_NAME);
            if (CheckPkgAndSetRight(ref m_local_pkg_data) && CheckLocalFileAndSetRight(ref m_local_server_file_data))
            {
                //如果json数据没问题，则重新保存meta，当发布链包游戏无网情况可以修复文件错误问题
                CFileUtil.SaveDecryptString(m_local_pkg_data.ToString(), GetAssetPkgName());
                CFileUtil.SaveDecryptString(m_local_server_file_data.ToString(), GetSvrFileListName());
            }
            else
            {
                // When even the shipped copies are invalid, both records start empty, so
                // NeedUpdatePkgAsset reports every package as needing an update.
                m_local_pkg_data = new JSONObject(JSONObject.Type.OBJECT);
                m_local_server_file_data = new JSONObject(JSONObject.Type.OBJECT);
            }
        }

        // Loaded on every Init, whatever happened above; NeedUpdateAssetQuick and GetRawAssetPath
        // compare md5 values against it.
        ReadRawAssetsInfo(ref m_raw_file_data, ASSETS_RELEASE_PATH + ASSET_FILE_NAME);

        // Resets sizes and queues and calls AssetDownloadManager.UnInit, before
        // AssetDownloadManager.Init below sets it up again.
        ClearDownloadData();
        m_disk_full = false;
        m_stop_download = false;
        Manager.GetManagerObj().AddComponent<AssetUpdateHelper>();
        AssetDownloadManager.Init();
        AssetUpdateClient.Init();

        // Registered last, after every list above has been cleared, so results arriving from now
        // on land in m_handle_download_list.
        AssetDownloadManager.SetDownLoadedCallback(DownloadedCallback);
    }

    public static int UpdateInterval
    {
        get { return update_meta_interval; }
        set { update_meta_interval = value; }
    }

    public static void SetDiskFull()
    {
        m_disk_full = true;
    }

    /// <summary>
    /// Clears the queues and shuts down AssetDownloadManager; the loaded JSON records are kept.
    /// </summary>
    public static void UnInit()
    {
        ClearDownloadData(); //停服后释放资源
    }

    /// <summary>
    /// A missing file leaves data as passed in. When loading throws, the error is logged and
    /// reported, and data is still rebuilt from whatever the load returned.
    /// </summary>
    private static void ReadLocalAssetsInfo(ref JSONObject data, string path)
    {
        if (File.Exists(path))
        {
            byte[] bytes = null;
            try
            {
                bytes = CFileUtil.LoadObject(path);
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
                BuglyReportManager.AddException(e);
            }
            data = new JSONObject(bytes, false);
        }
    }

    //原始资源文件是加密的
    public static void ReadRawAssetsInfo(ref JSONObject data, string path)
    {
        var str = CFileUtil.LoadDecryptString(path);
        if (!string.IsNullOrEmpty(str))
        {
            data = new JSONObject(str);
        }
        else
        {
            data = new JSONObject(JSONObject.Type.OBJECT);
        }
    }

    //同level的字段类型的一致性校验
    //要求同级别的字段必须类型一致，一般是由于写memo时json字段多一个","或少一个"，或写成"],"导致加载json失败
    private static bool ValidityCheckAndSetRight(ref JSONObject data)
    {
        // Passes when every top-level value is an object whose entries all have md5 and size. For
        // example {"base":{"a.lua---":{"md5":"..","size":3}}} passes, but dropping "size" fails
        // it. A failure replaces the caller's object through ref and wipes the asset folder.
        bool rt = true;
        if (data == null || data.type != JSONObject.Type.OBJECT)
        {
            rt = false;
        }
        else
        {
            var keys = data.keys;
            for (int i = 0, imax = data.keys_count; i < imax; i ++)
            {
                var pkg_name = keys[i];
                var child_data = data[pkg_name];
                if (!CheckDataValid(child_data))
                {
                    rt = false;
                    break;
                }
            }
        }
        if (!rt)
        {
            data = new JSONObject(JSONObject.Type.OBJECT);
            CleanLocalAsset();
        }
        return rt;
    }

    /// <summary>
    /// Validates only the "pkg" part of the server list. The ref replacement inside
    /// ValidityCheckAndSetRight reaches only the local pkg_data, so on failure the whole data
    /// object is replaced here.
    /// </summary>
    private static bool CheckLocalFileAndSetRight(ref JSONObject data)
    {
        JSONObject pkg_data = data["pkg"];
        bool rt = ValidityCheckAndSetRight(ref pkg_data);
        if (!rt)
        {
            data = new JSONObject(JSONObject.Type.OBJECT);
            CleanLocalAsset();
        }
        return rt;
    }

    /// <summary>
    /// Checks a single level: each package entry under "pkg" needs md5 and size. A missing "pkg"
    /// gives a null or non-object value and fails.
    /// </summary>
    private static bool CheckPkgAndSetRight(ref JSONObject data)
    {
        bool rt = CheckDataValid(data["pkg"]);
        if (!rt)
        {
            data = new JSONObject(JSONObject.Type.OBJECT);
            CleanLocalAsset();
        }
        return rt;
    }

    //每一级结构都需要有md5和size字段
    private static bool CheckDataValid(JSONObject data)
    {
        bool rt = true;
        if (data == null || data.type != JSONObject.Type.OBJECT)
        {
            rt = false;
        }
        else
        {
            var keys = data.keys;
            for (int i = 0, imax = data.keys_count; i < imax; i ++)
            {
                var key = keys[i];
                var value = data[key];
                if(!value.HasField("md5"))
                {
                    rt = false;
                    break;
                }
                if(!value.HasField("size"))
                {
                    rt = false;
                    break;
                }
            }
        }
        return rt;
    }

    /// <summary>
    /// Runs only when Const.IS_RELEASE is set. It deletes every file under the save path, including
    /// the JSON records stored there, but leaves the folders.
    /// </summary>
    private static void CleanLocalAsset()
    {
        if (Const.IS_RELEASE)
        {
            DirectoryInfo direction = new DirectoryInfo(GetAssetPath());
            FileInfo[] files = direction.GetFiles("*.*", SearchOption.AllDirectories);

            for (int i = 0; i < files.Length; i++)
            {
                File.Delete(files[i].FullName);
            }
        }
    }

    /// <summary>
    /// 获取临时的资源信息的文件名
    /// </summary>
    /// <returns></returns>
    private static string m_update_file_name = string.Empty;

    /// <summary>
    /// Cached after the first call, unlike the other name getters, which rebuild the path each
    /// time.
    /// </summary>
    private static string GetAssetUpdateFileName()
    {
        if(string.IsNullOrEmpty(m_update_file_name))
        {
            m_update_file_name = GetAssetPath() + UPDATE_FILE_NAME;
        }
        return m_update_file_name;
    }

    /// <summary>
    /// 获取文件资源信息的文件名
    /// </summary>
    /// <returns></returns>
    private static string GetAssetFileName()
    {
        return GetAssetPath() + ASSET_FILE_NAME;
    }

    /// <summary>
    /// 获取包资源信息的文件名
    /// </summary>
    /// <returns></returns>
    private static string GetAssetPkgName()
    {
        return GetAssetPath() + ASSET_PKG_NAME;
    }

    /// <summary>
    /// 获取服务器文件列表资源信息文件[分包]
    /// </summary>
    /// <returns></returns>
    private static string GetSvrFileListName()
    {
        return GetAssetPath() + SVR_FILE_LIST_NAME;
    }

    public static string GetAssetPath()
    {
        return m_asset_save_path;
    }

    /// <summary>
    /// Gives "&lt;persistentDataPath&gt;/AssetBundles/Android/", creating the folder if it does not
    /// exist.
    /// </summary>
    private static void SetAssetPath()
    {
        m_asset_save_path = Application.persistentDataPath + "/AssetBundles/";

        m_asset_save_path += "Android/";

        if (!Directory.Exists(m_asset_save_path))
        {
            Debug.Log("create asset path=" + m_asset_save_path);
            CFileUtil.CreateDirectory(m_asset_save_path);
        }
    }

    public static void InitDownLoadSize()
    {
        m_needful_assets_total_size = 0;
        m_needful_assets_loaded_size = 0;
    }

    /// <summary>
    /// Rebuilds the package download plan from the server meta. For each package it registers
    /// "&lt;pkg&gt;.zip" and builds a PKG AssetInfo named "&lt;pkg&gt;.&lt;base_version&gt;.zip".
    /// For example, package "base" with base_version "3" downloads "base.3.zip" but is registered
    /// as "base.zip". Only packages whose op_md5 differs from the saved one are queued.
    /// </summary>
    public static void LoadMeta()
    {
        // Progress counters restart; queued packages add their size again through
        // TryDownLoadAsset.
        m_needful_assets_total_size = 0;
        m_needful_assets_loaded_size = 0;

        var resource_data = SvrMetaManager.GetMetaData();
        var server_pkg = resource_data["pkg"];
        if (server_pkg != null && server_pkg.type == JSONObject.Type.OBJECT)
        {
            m_load_pkg_url = resource_data["url"].str;
            m_load_pkg_bak_url = resource_data["url_bak"].str;
            m_pkg_version = resource_data["version"].str;
            m_base_version = resource_data["base_version"].str;
            // The reload path is taken only when reload_flag is exactly 1.
            bool reload_flag = resource_data["reload_flag"].n1 == 1 ? true : false;
            var keys = server_pkg.keys;
            for (int i = 0, imax = server_pkg.keys_count; i < imax; i++)
            {
                var pkg_name = keys[i];
                var asset_name = pkg_name + ".zip";
                //初始化一份下载信息
                RecordPkgAsset(pkg_name, asset_name);
                //取得资源信息
                var asset_item = ParseAssetPkgInfo(server_pkg[pkg_name], pkg_name, pkg_name + "." + m_base_version + ".zip");
                if (NeedUpdatePkgAsset(server_pkg[pkg_name], pkg_name))
                {
                    // After login, a changed package with reload_flag set broadcasts
                    // "system:reload" and returns at once. Packages later in the loop are not
                    // examined, while ones queued earlier stay queued.
                    if (BinDatabase.LoginOver && reload_flag)
                    {
                        MsgManager.Broadcast("system:reload", null);
                        return;
                    }
                    //更新资源到本地
                    UpdateAssetToLocal(asset_item);
                }
            }
        }
    }

    /// <summary>
    /// Writes the version captured by the last LoadMeta, so it should run after LoadMeta.
    /// </summary>
    public static void UpdatePkgVersion()
    {
        ConfigUtil.ModifyField(ConfigType.MetaVersion, new JSONObject(m_pkg_version));
        SvrMetaManager.MetaVersion = m_pkg_version;
    }

    /// <summary>
    /// asset_key_dic maps a package to key prefixes wanted now. A file is queued when
    /// NeedUpdateAssetQuick (or the debug check) says it is out of date, and either its key
    /// contains ".force" or it starts with one of the package's prefixes. Each queued size is added
    /// to the progress total.
    /// </summary>
    public static void CheckBaseFile(Dictionary<string, List<string>> asset_key_dic)
    {
        var server_pkg = m_local_server_file_data["pkg"];
        if (server_pkg != null && server_pkg.type != JSONObject.Type.NULL)
        {
            m_load_url = m_local_server_file_data["url"].str;
            m_load_bak_url = m_local_server_file_data["url_bak"].str;
            var keys = server_pkg.keys;
            for (int i = 0, imax = server_pkg.keys_count; i < imax; i++)
            {
                var pkg_name = keys[i];
                var asset_key_list = new List<string>();
                if (asset_key_dic.ContainsKey(pkg_name))
                {
                    asset_key_list = asset_key_dic[pkg_name];
                }
                var pkg_data = server_pkg[pkg_name];

                var json_keys = pkg_data.keys;
                if (!m_pkg_asset_dict.ContainsKey(pkg_name))
                {
                    m_pkg_asset_dict.Add(pkg_name, new Dictionary<string, string>());
                }
                if (!m_asset_param_dict.ContainsKey(pkg_name))
                {
                    m_asset_param_dict.Add(pkg_name, new Dictionary<string, string>());
                }
                for (int j = 0, jmax = pkg_data.keys_count; j < jmax; j++)
                {
                    var asset_key = json_keys[j];
                    // Every key in the server list must contain SPLIT; without it asset_infos has
                    // one element and reading [1] throws.
                    var asset_infos = asset_key.Split(SPLIT_CHAR, StringSplitOptions.None);
                    var asset_name = asset_infos[0];
                    var param = asset_infos[1];

                    //先记录下asset name的相应key
                    if (!m_pkg_asset_dict[pkg_name].ContainsKey(asset_name))
                    {
                        m_pkg_asset_dict[pkg_name].Add(asset_name, asset_key);
                    }
                    if (!m_asset_param_dict[pkg_name].ContainsKey(asset_name))
                    {
                        m_asset_param_dict[pkg_name].Add(asset_name, param);
                    }
                    //记录asset name和asset key的对应关系
                    var asset_name_array = asset_key.Split('.');
                    var asset_name_des = asset_name_array[0];
                    if (!m_asset_name_dict.ContainsKey(asset_name_des))
                    {
                        m_asset_name_dict.Add(asset_name_des, asset_name);
                    }

                    var asset_data = pkg_data[asset_key];
                    var asset_item = new AssetInfo();
                    // An entry whose data is null leaves asset_item with its defaults.
                    if (asset_data != null && asset_data.type != JSONObject.Type.NULL)
                    {
                        asset_item.m_pkg_name = pkg_name;
                        asset_item.m_asset_name = asset_infos[0];
                        asset_item.m_param = asset_infos[1];
                        asset_item.m_md5 = asset_data["md5"].str;
                        asset_item.m_size = (int)asset_data["size"].n;
                        asset_item.m_timestamp = asset_data["ts"].l;
                        asset_item.m_priority = GetAssetInfoPriority(asset_item);
                        asset_item.m_asset_type = ASSET_TYPE.FILE;
                    }
                    if (NeedUpdateAssetQuick(asset_item) || IsDebugAsset(asset_item.m_asset_name))
                    {
                        // The force check runs on the whole key, name included, not only on the
                        // param.
                        if (HasFeature(asset_key, FEATURE_FORCE) || NeedLoadData(asset_key_list, asset_key))
                        {
                            // Unlike TryDownLoadAsset, this path adds to the wait list without
                            // looking for an existing entry of the same asset.
                            m_needful_assets_total_size += asset_item.m_size;
                            m_wait_download_list.Add(asset_item);
                            AssetDownloadManager.AddWaitList(asset_item);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Decides without hashing the file. PKG items always need an update. A shipped entry with the
    /// same md5 means no download. A saved record with the same md5 means no download only while
    /// the file exists with non-zero length. Anything else needs a download.
    /// </summary>
    private static bool NeedUpdateAssetQuick(AssetInfo asset_item)
    {
        bool rt = false;
        string full_name = null;
        if (asset_item.m_asset_type == ASSET_TYPE.PKG) return true;
        //检查原始资源列表
        var ai = GetAssetJson(m_raw_file_data, asset_item.m_pkg_name, asset_item.m_asset_name);
        if (ai != null && ai["md5"].str == asset_item.m_md5)
        {
            return false;
        }
        //检查本地资源列表
        ai = GetAssetJson(m_local_file_data, asset_item.m_pkg_name, asset_item.m_asset_name);
        if (ai != null && ai["md5"].str == asset_item.m_md5)
        {
            full_name = GetAssetFullName(asset_item);
            FileInfo fi = new FileInfo(full_name);
            if (!fi.Exists || fi.Length == 0)
            {
                return true;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Outside assets-release mode, merges the editor-generated file record from PACKAGE_GEN_PATH
    /// into server_data; when that file is missing it only logs an error.
    /// </summary>
    private static void CheckAndMergeDebugJson(ref JSONObject server_data)
    {
        if (!Const.IS_ASSETS_RELEASE)
        {
            string source_path = PACKAGE_GEN_PATH + ASSET_FILE_NAME;
            if (!File.Exists(source_path))
            {
                Debug.LogError("Const.IS_ASSETS_RELEASE is set true, need debug meta, check menu:AssetBundles>GenDebugAssetBundlesInfo and try again.");
            }
            else
            {
                var fileContents = CFileUtil.LoadFile(source_path);
                var debug_json_data = new JSONObject(fileContents);
                Merge2MetaJson(server_data, debug_json_data);
            }
        }
    }

    /// <summary>
    /// Two-level merge: each package in source is merged key by key into the same package in
    /// target, creating it when absent. For example, target {"base":{"a":x}} and source
    /// {"base":{"a":y,"b":z}} give {"base":{"a":y,"b":z}}. Values in source must be objects, since
    /// their keys are walked.
    /// </summary>
    private static void Merge2MetaJson(JSONObject target_json, JSONObject source_json)
    {
        for (int i = 0, imax = source_json.keys_count; i < imax; i++)
        {
            var key = source_json.keys_at(i);
            var value = source_json[key];
            var pkg_json = new JSONObject(JSONObject.Type.OBJECT);
            if (target_json.HasField(key))
            {
                pkg_json = target_json[key];
            }
            for (int j = 0, jmax = value.keys_count; j < jmax; j++)
            {
                var asset_key = value.keys_at(j);
                pkg_json.SetField(asset_key, value[asset_key]);
            }
            target_json.SetField(key, pkg_json);
        }
    }

    //更新单个资源到本地
    private static void UpdateAssetToLocal(AssetInfo asset_item)
    {
        // Queues with need_check false, so the shipped-copy check in TryDownLoadAsset is skipped.
        // Queuing the base package sets NeedReloadBase.
        if (AssetNeedDownload(asset_item))
        {
            if (asset_item.m_pkg_name == m_base_pkg_name)
            {
                m_need_reload_base = true;
            }
            TryDownLoadAsset(asset_item, asset_item.m_priority, false, true);
        }
    }

    /// <summary>
    /// PKG items are always downloaded. A file needs downloading only when GetRawAssetPath finds
    /// neither a debug copy nor a shipped copy with the same md5.
    /// </summary>
    private static bool AssetNeedDownload(AssetInfo asset_item)
    {
        if (asset_item.m_asset_type == ASSET_TYPE.PKG) return true;
        string need_download_path = GetRawAssetPath(asset_item);
        if(string.IsNullOrEmpty(need_download_path))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds the size to the progress total here; ProcessAssetsCopyFromRaw later either counts it as
    /// loaded or queues the download without adding it again.
    /// </summary>
    private static void AddCopyList(AssetInfo asset_item)
    {
        m_needful_assets_total_size += asset_item.m_size;
        m_wait_copy_list.Add(asset_item);
    }

    /// <summary>
    /// Prefix match of the full key against each entry; an empty list returns false, and an
    /// empty-string prefix matches every key.
    /// </summary>
    public static bool NeedLoadData(List<string> asset_key_list, string asset_name)
    {
        for (int i = 0; i < asset_key_list.Count; i++)
        {
            if (asset_name.StartsWith(asset_key_list[i]))
            {
                return true;
            }
        }

        return false;
    }

    //缓存
    private static void RecordPkgAsset(string pkg_name, string asset_key)
    {
        if (!m_pkg_asset_dict.ContainsKey(pkg_name))
        {
            m_pkg_asset_dict.Add(pkg_name, new Dictionary<string, string>());
        }
        var key = asset_key;
        if (!m_pkg_asset_dict[pkg_name].ContainsKey(key))
        {
            m_pkg_asset_dict[pkg_name].Add(key, asset_key);
        }

        var asset_name_array = asset_key.Split('.');
        var asset_name_des = asset_name_array[0];
        if (!m_asset_name_dict.ContainsKey(asset_name_des))
        {
            m_asset_name_dict.Add(asset_name_des, key);
        }
    }

    //每次下载前都检查本次下载列表资源包是否已经存在于本地项目安装包中了
    //这样可以保证发布包所带有的资源不会在切= 换登录服务器时重新更新，如果是第一次安装启动游戏
    //服务器信息不匹配或客户端资源不是最新的，那么会自动重新下载最新资源
    private static bool HasLocalTakeOver(AssetInfo asset_item)
    {
        if (asset_item.m_asset_type == ASSET_TYPE.PKG) return false;
        return !AssetNeedDownload(asset_item);
    }

    /// <summary>
    /// Files ending in ".assetbundle" are passed through CFileUtil.EncryptAssetBundle in place
    /// before being returned.
    /// </summary>
    private static byte[] LoadRawObject(string path)
    {
        byte[] raw_asset_bytes = CFileUtil.LoadObject(path);
        if (path.EndsWith(FEATURE_ASSETBUNDLE))
        {
            CFileUtil.EncryptAssetBundle(ref raw_asset_bytes);
        }
        return raw_asset_bytes;
    }

    /// <summary>
    /// Also true when nothing was requested, since 0 &gt;= 0.
    /// </summary>
    public static bool IsFinishedBaseUpdate()
    {
        return m_needful_assets_loaded_size >= m_needful_assets_total_size;
    }

    public static void GetUpdateProgress(ref int cur_size, ref int total_size)
    {
        // Adds bytes still in flight, as reported by AssetDownloadManager, to the finished total.
        cur_size = m_needful_assets_loaded_size + AssetDownloadManager.GetDownloadingSize();
        total_size = m_needful_assets_total_size;
    }

    /// <summary>
    /// Returns the root folder an asset can be read from without downloading: PACKAGE_GEN_PATH for
    /// debug assets, ASSETS_RELEASE_PATH when the shipped record has the same md5, and an empty
    /// string otherwise.
    /// </summary>
    private static string GetRawAssetPath(AssetInfo asset_item)
    {
        string path = string.Empty;
        if(IsDebugAsset(asset_item.m_asset_name))
        {
            path = PACKAGE_GEN_PATH;
        }
        else
        {
            var ai = GetAssetJson(m_raw_file_data, asset_item.m_pkg_name, asset_item.m_asset_name);
            if (ai != null && ai["md5"].str == asset_item.m_md5)
            {
                path = ASSETS_RELEASE_PATH;
            }
        }
        return path;
    }

    /// <summary>
    /// Writes to the asset's final path through SaveFile, which checks the written length; null
    /// bytes return false without writing.
    /// </summary>
    public static bool SaveAssetFromRaw(byte[] bytes, AssetInfo server_item)
    {
        if (bytes != null)
        {
            string full_name = GetAssetFullName(server_item);
            return SaveFile(bytes, bytes.Length, full_name);
        }
        else
        {
            return false;
        }
    }

    //拷贝解压缩资源文件到指定目录
    public static bool MovePreAssetToDisk(AssetInfo asset_info)
    {
        bool result = true;
        string full_name = GetAssetFullName(asset_info);
        string full_name_pre = full_name + PERSIST_EXP;
        if (!File.Exists(full_name_pre))
        {
            string err = "[Download]asset error: " + full_name;
            Debug.LogError(err);
            return false;
        }
        string download_asset_md5 = LYUtil.GetFileMd5(full_name_pre);
        if (download_asset_md5 != asset_info.m_md5)
        {
            string error = "[Download]asset length error:" + full_name + ", need:" ;
            error += ", md5 need:" + asset_info.m_md5 + ", md5 download:" + LYUtil.GetFileMd5(full_name_pre);
            File.Delete(full_name_pre);
            Debug.LogError(error);
            return false;
        }
        if (asset_info.m_asset_type == ASSET_TYPE.PKG)
        {
            int i = 0;
            for (; i < 5; i++)
            {
                if (UnZipForce(asset_info))
                {
                    break;
                }
            }
            File.Delete(full_name_pre);
            // i stops below 5 only if an attempt succeeded; for example, success on the third try
            // leaves i at 2 and returns true, while five failures leave i at 5.
            return i < 5;
        }
        if (HasFeature(asset_info.m_param, FEATURE_ZIP))
        {
            //解压缩（解压会覆盖文件）
            result = CFileUtil.UnCompressFile(full_name_pre, full_name);
            File.Delete(full_name_pre);
        }
        else
        {

            // File.Move throws when the destination exists, so any old copy is removed first.
            if (File.Exists(full_name))
            {
                File.Delete(full_name);
            }
            File.Move(full_name_pre, full_name);
        }
        return result;
    }

    /// <summary>
    /// Unpacks a package zip and reads its list file "op_&lt;pkg&gt;.json" from the ".cdel" path.
    /// That list's "file_list" section is staged as the package's server list, and each other
    /// extracted entry that still needs updating is installed through MovePreAssetToDisk. Installed
    /// items are queued as local results only after every entry has been handled, and one failed
    /// install returns false with nothing queued.
    /// </summary>
    private static bool UnZipForce(AssetInfo asset_info)
    {
        List<string> file_list = new List<string>();
        //从理论上来讲这里应该加锁防止文件读写冲突，但因为只会从FileList.json读取一个边角数据，所以基本不存在，所以加锁来锁去影响效率
        bool uncompress_ok = CFileUtil.UnCompressForceZip(GetAssetFullName(asset_info) + PERSIST_EXP, asset_info.m_pkg_name, ref file_list);
        if(uncompress_ok)
        {
            var file_list_name = "op_" + asset_info.m_pkg_name + ".json";
            var file_list_source_path = GetAssetFullName(asset_info.m_pkg_name, file_list_name + PERSIST_EXP);
            var file_list_data = new JSONObject(CFileUtil.LoadObject(file_list_source_path), false);
            // A list file that does not parse to an object fails this attempt, so
            // MovePreAssetToDisk tries the unzip again.
            if (file_list_data != null && file_list_data.type == JSONObject.Type.OBJECT)
            {
                var file_list_info = file_list_data["file_list"];
                SaveServerFileList(file_list_data, asset_info.m_pkg_name);
                List<DownloadedAssetInfo> downloaded_info_list = new List<DownloadedAssetInfo>();
                foreach (var file_name in file_list)
                {
                    if(file_name != file_list_name)
                    {
                        // Entries are looked up in "file_list" by their full key;
                        // GetAssetInfoByFullName takes name and param from it only when the key
                        // contains SPLIT.
                        var item_asset_info = GetAssetInfoByFullName(file_list_info[file_name], asset_info.m_pkg_name, file_name);
                        if (NeedUpdateAsset(item_asset_info))
                        {
                            if (MovePreAssetToDisk(item_asset_info))
                            {
                                var downloaded_info = new DownloadedAssetInfo();
                                downloaded_info.m_asset_info = item_asset_info;
                                downloaded_info.m_is_local = true;
                                downloaded_info_list.Add(downloaded_info);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    // Removes any file left at the path named by the entry's full key, including
                    // the list file's own name.
                    var unzip_file = GetAssetFullName(asset_info.m_pkg_name, file_name);
                    if (File.Exists(unzip_file))
                    {
                        File.Delete(unzip_file);
                    }
                }
                // These results are marked m_is_local, so ProcessAssetsFileInfoUpdate records them
                // without adding their size to the downloaded bytes.
                AddDownloadedInfoList(downloaded_info_list);
            }
            else
            {
                uncompress_ok = false;
            }
        }
        return uncompress_ok;
    }

    /// <summary>
    /// Succeeds only when CFileUtil.SaveObject reports success and the file then exists with
    /// exactly save_buf_len bytes. A missing or wrong-length file is logged, sent through UDPSender
    /// and deleted. Exceptions are logged and reported, and return false.
    /// </summary>
    private static bool SaveFile(byte[] save_buf, int save_buf_len, string asset_full_name)
    {
        bool result = true;
        try
        {
            result = CFileUtil.SaveObject(save_buf, save_buf_len, asset_full_name);
            if(result)
            {
                FileInfo fi = new FileInfo(asset_full_name);
                if(!fi.Exists)
                {
                    string error = "[Download]save dynamic file fail, expect len:" + save_buf_len + "," + asset_full_name;
                    Debuger.LogError(error);
                    UDPSender.sendMessageOnlyDeviceid(error);
                    result = false;
                }
                else if(save_buf_len != fi.Length)
                {
                    string error = "[Download]save dynamic file fail, expect len:" + save_buf_len + fi.Length + "," + asset_full_name;
                    Debuger.LogError(error);
                    UDPSender.sendMessageOnlyDeviceid(error);
                    result = false;
                }
                if(!result)
                {
                    //磁盘满或权限问题
                    if (File.Exists(asset_full_name))
                    {
                        File.Delete(asset_full_name);
                    }
                        
                    if (File.Exists(asset_full_name))
                    {
                        File.Delete(asset_full_name);
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        catch (Exception e)
        {
            Debuger.LogError("[Download]save to disk exception:" + e.Message);
            BuglyReportManager.AddException(e);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Takes the single-file URLs from the package's list file, then, under the lock, replaces that
    /// package's whole entry in the staged server list. Other packages already staged are kept.
    /// </summary>
    private static void SaveServerFileList(JSONObject file_list_data, string pkg_name)
    {
        var file_list_info = file_list_data["file_list"];
        m_load_url = file_list_data["url"].str;
        m_load_bak_url = file_list_data["url_bak"].str;
        lock (m_lock_temp_server_data)
        {
            if (m_temp_server_file_data == null || m_temp_server_file_data.type != JSONObject.Type.OBJECT)
            {
                m_temp_server_file_data = new JSONObject(JSONObject.Type.OBJECT);
            }
            m_temp_server_file_data.SetField("url", new JSONObject(m_load_url));
            m_temp_server_file_data.SetField("url_bak", new JSONObject(m_load_bak_url));
            var pkg = m_temp_server_file_data["pkg"];
            if (pkg == null || pkg.type != JSONObject.Type.OBJECT)
            {
                pkg = new JSONObject(JSONObject.Type.OBJECT);
            }
            pkg.SetField(pkg_name, file_list_info);
            m_temp_server_file_data.SetField("pkg", pkg);
        }
    }

    /// <summary>
    /// assets_json is expected to have packages at its top level (pass
    /// m_local_server_file_data["pkg"], not the whole list). The asset is found through the full
    /// key in m_pkg_asset_dict, so names that were never registered give an empty key.
    /// </summary>
    private static JSONObject GetAssetJson(JSONObject assets_json, string pkg_name, string asset_name)
    {
        if (assets_json == null || assets_json.type == JSONObject.Type.NULL)
        {
            return null;
        }
        var pkg_data = assets_json[pkg_name];
        if (pkg_data == null || pkg_data.type == JSONObject.Type.NULL)
        {
            return null;
        }
        var asset_key = GetAssetKey(pkg_name, asset_name);
        return pkg_data[asset_key];
    }
    /// <summary>
    /// Shared read buffer, so IsFileByteMatch must not run on two threads at once.
    /// </summary>
    private static byte[] m_fi_cache_bytes = new byte[1024];
    /// <summary>
    /// Files of a different length fail at once; otherwise the file is read in 1024-byte chunks and
    /// matching bytes are counted, and the result is true only when the count reaches bytes_len.
    /// </summary>
    private static bool IsFileByteMatch(FileInfo fi, byte[] bytes, int bytes_len)
    {
        if(fi.Length != bytes_len)
        {
            return false;
        }
        int i = 0;
        using (FileStream stream = fi.OpenRead())
        {
            while (true)
            {
                int read_len = stream.Read(m_fi_cache_bytes, 0, m_fi_cache_bytes.Length);
                if (read_len == 0) break;
                for(int j = 0; j < read_len; j ++)
                {
                    if(bytes[i] == m_fi_cache_bytes[j])
                    {
                        i ++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        return i == bytes_len;
    }

    //lua脚本资源不允许有debug路径下的
    private static bool IsDebugAsset(string asset_name)
    {
        // Always false in assets-release builds; otherwise DebugDynamicAsset decides.
        return !Const.IS_ASSETS_RELEASE && DebugDynamicAsset.IsDebugAsset(asset_name);
    }

    public static bool HasAssetKey(string asset_name)
    {
        //这里的asset_name是AssetDefine.cs中定义的根资源名，用于根据它查找资源是否属于动态资源
        if (m_asset_name_dict.ContainsKey(asset_name))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns false only when a saved entry for the package exists and its op_md5 equals the
    /// server's. A package never saved, or with no op_md5, is reported as changed.
    /// </summary>
    public static bool NeedUpdatePkgAsset(JSONObject server_asset, string pkg_name)
    {
        //遍历本地assets信息并对比
        
        var asset = m_local_pkg_data["pkg"];
        if (asset != null && asset.type != JSONObject.Type.NULL)
        {
            //取得资源包
            var pkg_data = asset[pkg_name];
            if (pkg_data != null && pkg_data.type != JSONObject.Type.NULL)
            {
                if (pkg_data["op_md5"] != null && pkg_data["op_md5"].str == server_asset["op_md5"].str)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Shipped or debug copies never need updating. Otherwise a missing file needs it, and an
    /// existing one is current only when its saved record has the same md5. The file's content is
    /// not hashed here.
    /// </summary>
    private static bool NeedUpdateAsset(AssetInfo server_asset)
    {
        bool rt = false;
        string full_name = null;

        if (!AssetNeedDownload(server_asset)) return false;

        if (!rt)
        {
            full_name = GetAssetFullName(server_asset);
            if (File.Exists(full_name))
            {
                rt = true;
            }
        }

        if (!rt)
        {
            return true;
        }

        var local_asset = GetAssetJson(m_local_file_data, server_asset.m_pkg_name, server_asset.m_asset_name);
        if (local_asset != null && local_asset.type != JSONObject.Type.NULL)
        {
            if (local_asset["md5"].str == server_asset.m_md5)
            {
                return false;
            }
            return true;
        }

        return true;
    }

    private static bool NeedUpdateAsset(string pkg_name, string asset_name)
    {
        AssetInfo asset_info = GetAssetInfo(pkg_name, asset_name);
        return NeedUpdateAsset(asset_info);
    }

    //提供给Download和LoadAsset接口判断是否已下载, start_download只有为真时才开始从服务器重新下载资源
    public static bool IsAssetDownloaded(string pkg_name, string asset_name, bool start_download = false, int priority = 10)
    {
        bool is_asset_downloaded = false;
        AssetInfo asset_info = GetAssetInfo(pkg_name, asset_name);
        if (asset_info == null)
        {
            return is_asset_downloaded;
        }
        is_asset_downloaded = !NeedUpdateAsset(asset_info);
        if (!is_asset_downloaded && start_download)
        {
            //加入下载队列
            asset_info.m_priority = priority;
            TryDownLoadAsset(asset_info, priority, true, true);
        }
        return is_asset_downloaded;
    }

    public static void AssetReDownload(string pkg_name, string asset_name)
    {
        //unity以mac方式上传文件，上传中的小写和大写英文字末都维护的而window和unity打包都是大小写区分的，为了防止上传后服务器文件找不到，上传前所有meta都小写了
        //所以meta中检查冲突的时候依然使用原始的方式，加载时，统一小写转换，这样就保证meta中的数据永远唯一了！
        asset_name = asset_name.Replace("/", "%").ToLower();
        AssetInfo asset_info = GetAssetInfo(pkg_name, asset_name);
        if (asset_info == null)
        {
            return;
        }
        // Deletes the current file and queues a fresh download at the asset's own priority with
        // need_check false, even if the file was current.
        string full_name = GetAssetFullName(pkg_name, asset_name);
        if (File.Exists(full_name))
        {
            File.Delete(full_name);
        }
        TryDownLoadAsset(asset_info, asset_info.m_priority, false, true);
    }

    /// <summary>
    /// Lower-cases asset_name and, when the asset is available, sets full_name to where it should
    /// be loaded from. A name with an extension is typed by its last segment. A bare name is tried
    /// with ".lua", ".png", ".txt" and ".assetbundle" in that order, and the first downloaded match
    /// rewrites asset_name; for example "cfg%item" may become "cfg%item.png". Each registered
    /// candidate that is not yet downloaded is queued at priority 10 as it is probed.
    /// </summary>
    public static AssetType GetAssetType(ref string full_name, string pkg_name, ref string asset_name)
    {
        //忽略大小写的判断，一律转成小写
        asset_name = asset_name.ToLower();
        if (string.IsNullOrEmpty(pkg_name) || string.IsNullOrEmpty(asset_name))
        {
            full_name = string.Empty;
            return AssetType.NONE;
        }

        string[] assert_name_list = asset_name.Split('.');
        if (assert_name_list.Length > 1)
        {
            AssetType rt = AssetType.NONE;
            // full_name is resolved before the download check and cleared again when the asset is
            // not available.
            full_name = GetAssetLoadFullPath(pkg_name, asset_name);
            if (!IsAssetDownloaded(pkg_name, asset_name, true, 10))
            {
                full_name = string.Empty;
                return AssetType.NONE;
            }

            // Only the last segment counts, so "a.b.lua" gives ".lua"; an unknown extension
            // returns NONE even though the asset is available.
            switch ("." + assert_name_list[assert_name_list.Length - 1])
            {
                case FEATURE_LUA:
                    {
                        return AssetType.LUA;
                    }
                case FEATURE_TEXT:
                    {
                        return AssetType.TEXT;
                    }
                case FEATURE_PNG:
                    {
                        return AssetType.TEXTURE;
                    }
                case FEATURE_ASSETBUNDLE:
                    {
                        return AssetType.ASSETBUNDLE;
                    }
                case FEATURE_BYTES:
                    {
                        return AssetType.BYTES;
                    }
                default:
                    {
                        return AssetType.NONE;
                    }
            }
        }

        string des_asset_name = string.Empty;

        des_asset_name = asset_name + FEATURE_LUA;
        full_name = GetAssetLoadFullPath(pkg_name, des_asset_name);
        if (IsAssetDownloaded(pkg_name, des_asset_name, true, 10))
        {
            asset_name = des_asset_name;
            return AssetType.LUA;
        }

        des_asset_name = asset_name + FEATURE_PNG;
        full_name = GetAssetLoadFullPath(pkg_name, des_asset_name);
        if (IsAssetDownloaded(pkg_name, des_asset_name, true, 10))
        {
            asset_name = des_asset_name;
            return AssetType.TEXTURE;
        }

        des_asset_name = asset_name + FEATURE_TEXT;
        full_name = GetAssetLoadFullPath(pkg_name, des_asset_name);
        if (IsAssetDownloaded(pkg_name, des_asset_name, true, 10))
        {
            asset_name = des_asset_name;
            return AssetType.TEXT;
        }

        des_asset_name = asset_name + FEATURE_ASSETBUNDLE;
        full_name = GetAssetLoadFullPath(pkg_name, des_asset_name);
        if (IsAssetDownloaded(pkg_name, des_asset_name, true, 10))
        {
            asset_name = des_asset_name;
            return AssetType.ASSETBUNDLE;
        }
        full_name = string.Empty;

        return AssetType.NONE;
    }

    /// <summary>
    /// Looks the asset up in the server list only; null means it is not listed. The name is
    /// lower-cased first, matching how keys are registered.
    /// </summary>
    public static AssetInfo GetAssetInfo(string pkg_name, string asset_name)
    {
        asset_name = asset_name.ToLower();
        var assetInfo = GetAssetJson(m_local_server_file_data["pkg"], pkg_name, asset_name);
        if (assetInfo == null)
        {
            return null;
        }
        AssetInfo parseASInfo = ParseAssetInfo(assetInfo, pkg_name, asset_name);
        return parseASInfo;
    }

    //缓存
    private static void RecordAssetKey(string pkg_name, string asset_key)
    {
        if (!m_pkg_asset_dict.ContainsKey(pkg_name))
        {
            m_pkg_asset_dict.Add(pkg_name, new Dictionary<string, string>());
        }
        if (!m_asset_param_dict.ContainsKey(pkg_name))
        {
            m_asset_param_dict.Add(pkg_name, new Dictionary<string, string>());
        }
        var key = asset_key.Split(SPLIT_CHAR, StringSplitOptions.RemoveEmptyEntries)[0];
        if (!m_pkg_asset_dict[pkg_name].ContainsKey(key))
        {
            m_pkg_asset_dict[pkg_name].Add(key, asset_key);
        }
        if (!m_asset_param_dict[pkg_name].ContainsKey(key))
        {
            m_asset_param_dict[pkg_name].Add(key, asset_key.Split(SPLIT_CHAR, StringSplitOptions.None)[1]);
        }

        var asset_name_array = asset_key.Split('.');
        var asset_name_des = asset_name_array[0];
        if (!m_asset_name_dict.ContainsKey(asset_name_des))
        {
            m_asset_name_dict.Add(asset_name_des, key);
        }
    }

    /// <summary>
    /// Returns an empty string when the package or name was never registered.
    /// </summary>
    private static string GetAssetKey(string pkg_name, string asset_name)
    {
        if (!m_pkg_asset_dict.ContainsKey(pkg_name) || !m_pkg_asset_dict[pkg_name].ContainsKey(asset_name))
        {
            return string.Empty;
        }
        return m_pkg_asset_dict[pkg_name][asset_name];
    }

    private static string GetAssetParam(string pkg_name, string asset_name)
    {
        if (!m_asset_param_dict.ContainsKey(pkg_name) || !m_asset_param_dict[pkg_name].ContainsKey(asset_name))
        {
            return string.Empty;
        }
        return m_asset_param_dict[pkg_name][asset_name];
    }

    /// <summary>
    /// Package zips get priority 1, param ".zip" and type PKG. Here ts is read as a string and
    /// parsed with long.Parse, which throws on a non-numeric value. Null JSON yields an AssetInfo
    /// with default fields.
    /// </summary>
    private static AssetInfo ParseAssetPkgInfo(JSONObject asset_item_json, string pkg_name, string asset_name)
    {
        var asset_item = new AssetInfo();
        if (asset_item_json != null && asset_item_json.type != JSONObject.Type.NULL)
        {
            asset_item.m_pkg_name = pkg_name;
            asset_item.m_asset_name = asset_name;
            asset_item.m_md5 = asset_item_json["md5"].str;
            asset_item.m_size = (int)asset_item_json["size"].n;
            asset_item.m_timestamp = long.Parse(asset_item_json["ts"].str);
            asset_item.m_priority = 1;
            asset_item.m_param = ".zip";
            asset_item.m_asset_type = ASSET_TYPE.PKG;
        }
        return asset_item;
    }

    /// <summary>
    /// Name and param are set only when the registered key contains SPLIT; otherwise m_asset_name
    /// keeps its default. Priority comes from the param through GetAssetInfoPriority.
    /// </summary>
    private static AssetInfo ParseAssetInfo(JSONObject asset_item_json, string pkg_name, string asset_name)
    {
        var asset_item = new AssetInfo();
        if (asset_item_json != null && asset_item_json.type != JSONObject.Type.NULL)
        {
            asset_item.m_pkg_name = pkg_name;
            var asset_key = GetAssetKey(pkg_name, asset_name);
            if (asset_key.Contains(SPLIT))
            {
                asset_item.m_asset_name = asset_name;
                asset_item.m_param = GetAssetParam(pkg_name, asset_name);
            }
            asset_item.m_md5 = asset_item_json["md5"].str;
            asset_item.m_size = (int)asset_item_json["size"].n;
            asset_item.m_timestamp = asset_item_json["ts"].l;
            asset_item.m_priority = GetAssetInfoPriority(asset_item);
            asset_item.m_asset_type = ASSET_TYPE.FILE;
        }
        return asset_item;
    }

    /// <summary>
    /// Like ParseAssetInfo, but name and param come from splitting full_name itself rather than
    /// from the registered dictionaries.
    /// </summary>
    private static AssetInfo GetAssetInfoByFullName(JSONObject asset_item_json, string pkg_name, string full_name)
    {
        var asset_item = new AssetInfo();
        if (asset_item_json != null && asset_item_json.type != JSONObject.Type.NULL)
        {
            asset_item.m_pkg_name = pkg_name;
            var asset_key = full_name;
            if (asset_key.Contains(SPLIT))
            {
                var asset_key_array = asset_key.Split(SPLIT_CHAR, StringSplitOptions.RemoveEmptyEntries);
                asset_item.m_asset_name = asset_key_array[0];
                asset_item.m_param = asset_key_array[1];
            }
            asset_item.m_md5 = asset_item_json["md5"].str;
            asset_item.m_size = (int)asset_item_json["size"].n;
            asset_item.m_timestamp = asset_item_json["ts"].l;
            asset_item.m_priority = GetAssetInfoPriority(asset_item);
            asset_item.m_asset_type = ASSET_TYPE.FILE;
        }
        return asset_item;
    }

    /// <summary>
    /// Builds "&lt;url&gt;/&lt;pkg&gt;/&lt;name&gt;.&lt;ts&gt;". Package zips use their download
    /// name; files use the full registered key, so the param is part of the URL. For example "base"
    /// and "base.3.zip" with ts 7 give ".../base/base.3.zip.7". From the fifth retry on
    /// (m_retry_times above 4) the backup URLs are used.
    /// </summary>
    public static string GetRealUrl(AssetInfo ai)
    {
        string real_url = string.Empty;
        if (ai.m_retry_times > 4)
        {
            if (ai.m_asset_type == ASSET_TYPE.PKG)
            {
                real_url = m_load_pkg_bak_url + "/" + ai.m_pkg_name + "/" + ai.m_asset_name + "." + ai.m_timestamp;
            }
            else
            {
                real_url = m_load_bak_url + "/" + ai.m_pkg_name + "/" + GetAssetKey(ai.m_pkg_name, ai.m_asset_name) + "." + ai.m_timestamp;
            }
        }
        else
        {
            if (ai.m_asset_type == ASSET_TYPE.PKG)
            {
                real_url = m_load_pkg_url + "/" + ai.m_pkg_name + "/" + ai.m_asset_name + "." + ai.m_timestamp;
            }
            else
            {
                real_url = m_load_url + "/" + ai.m_pkg_name + "/" + GetAssetKey(ai.m_pkg_name, ai.m_asset_name) + "." + ai.m_timestamp;
            }
        }

        real_url = Uri.EscapeUriString(real_url);
        Debuger.Log("download url = " + real_url);
        return real_url;
    }

    /// <summary>
    /// Assets whose param contains ".force" get 10, all others 0. The other levels used here are 1
    /// for package zips, 100 for results waiting to be recorded and 101 for retries.
    /// </summary>
    private static int GetAssetInfoPriority(AssetInfo x)
    {
        if (HasFeature(x, FEATURE_FORCE))
        {
            return 10;
        }
        return 0;
    }

    private static bool HasFeature(AssetInfo asset_info, string feature)
    {
        return asset_info.m_param.Contains(feature);
    }

    private static bool HasFeature(string asset_name, string feature)
    {
        return asset_name.Contains(feature);
    }

    //注意GetAssetFullName得到的full_name是小写的
    public static string GetAssetFullName(AssetInfo asset)
    {
        return GetAssetFullName(asset.m_pkg_name, asset.m_asset_name);
    }
    //客户端vs mac打包时大写冲突问题解决方式，客户端lua和文件名处理时全部使用小写规则
    private static StringBuilder m_full_name_sb = new StringBuilder(300);
    /// <summary>
    /// Shared StringBuilder, so each call holds its lock while it builds the name. The asset name
    /// is lower-cased but the package name is not.
    /// </summary>
    public static string GetAssetFullName(string pkg_name, string asset_name)
    {
        lock (m_full_name_sb)
        {
            m_full_name_sb.Length = 0;
            m_full_name_sb.Append(GetAssetPath());
            m_full_name_sb.Append("/");
            m_full_name_sb.Append(pkg_name);
            m_full_name_sb.Append("/");
            m_full_name_sb.Append(asset_name.ToLower());
            return m_full_name_sb.ToString();
        }
    }

    //忽略大小写冲突规则
    public static string GetAssetLoadFullPath(string pkg_name, string asset_name)
    {
        AssetInfo asset_info = GetAssetInfo(pkg_name, asset_name);
        if (asset_info == null)
        {
            return string.Empty;
        }
        string temp_path = string.Empty;
        if (AssetNeedDownload(asset_info))
        {
            return GetAssetFullName(pkg_name, asset_name);
        }
        return ASSETS_RELEASE_PATH + pkg_name + "/" + asset_name.ToLower().Replace("%", "@");
    }

    /// <summary>
    /// At most one wait-list entry per package and asset name. A request with the same or lower
    /// priority than the queued one is ignored. A higher one removes the old entry and queues this
    /// AssetInfo instead, with its m_priority overwritten. When add_load_size is false the progress
    /// total is left untouched; retries use this so their size is not counted twice.
    /// </summary>
    public static void TryDownLoadAsset(AssetInfo asset_info, int priority = 0, bool need_check = true, bool add_load_size = true)
    {
        if (asset_info == null)
        {
            return;
        }

        // need_check true drops files that are available from the shipped or debug copy, so they
        // are never queued.
        if (need_check)
        {
            //检查过并更新数据库后这里会是已下载的资源
            if (HasLocalTakeOver(asset_info))
            {
                return;
            }
        }
        //如果列表里已经存在这个文件的下载任务，则更新优先级（相同优先级不做任何操作）
        bool can_download = true;
        for (int i = 0; i < m_wait_download_list.Count; i ++)
        {
            var asset = m_wait_download_list[i];
            if(asset.m_pkg_name == asset_info.m_pkg_name && asset.m_asset_name == asset_info.m_asset_name)
            {
                if(asset.m_priority >= priority)
                {
                    can_download = false;
                }
                else
                {
                    if (add_load_size)
                    {
                        // Taking off the old size and adding the new one below keeps the total
                        // unchanged when an entry is replaced; for example, size 500 queued at 0
                        // and requested at 10 leaves the total as it was.
                        m_needful_assets_total_size -= asset.m_size;
                    }
                    m_wait_download_list.RemoveAt(i);
                }
                break;
            }
        }
        if(can_download)
        {
            asset_info.m_priority = priority;
            if (add_load_size)
            {
                m_needful_assets_total_size += asset_info.m_size;
            }
            m_wait_download_list.Add(asset_info);
            AssetDownloadManager.AddWaitList(asset_info);
        }
    }

    /// <summary>
    /// Only appends under the lock; all handling happens when HandleDownloadList drains the list.
    /// </summary>
    public static void DownloadedCallback(List<DownloadAssetInfo> asset_info_list)
    {
        lock (m_lock_downloaded_list)
        {
            m_handle_download_list.AddRange(asset_info_list);
        }
    }

    /// <summary>
    /// Entries with m_down_load_status 2 get their wait-list priority raised to 100 and are passed
    /// to AssetUpdateClient. Every other status removes the entry from the wait list and sends the
    /// asset to the retry list.
    /// </summary>
    public static void HandleDownloadList()
    {
        m_tmp_handle_download_list.Clear();
        lock (m_lock_downloaded_list)
        {
            m_tmp_handle_download_list.AddRange(m_handle_download_list);
            m_handle_download_list.Clear();
        }
        if (m_tmp_handle_download_list.Count > 0)
        {
            var downloaded_info_list = new List<DownloadAssetInfo>();
            var re_download_list = new List<AssetInfo>();
            for (int i = 0; i < m_tmp_handle_download_list.Count; i ++)
            {
                var download_info = m_tmp_handle_download_list[i];
                for (int j = 0; j < m_wait_download_list.Count; j ++)
                {
                    var asset = m_wait_download_list[j];
                    if(asset.m_pkg_name == download_info.m_asset_info.m_pkg_name && asset.m_asset_name == download_info.m_asset_info.m_asset_name)
                    {
                        if(download_info.m_down_load_status == 2)
                        {
                            // At 100 the entry stays queued, and requests at the usual 0, 1 or 10
                            // levels are ignored until ProcessAssetsFileInfoUpdate removes it.
                            asset.m_priority = 100;
                        }
                        else
                        {
                            // Removing it first lets the later retry at priority 101 be queued as
                            // a new entry.
                            m_wait_download_list.RemoveAt(j);
                        }
                        break;
                    }
                }
                if(download_info.m_down_load_status == 2)
                {
                    downloaded_info_list.Add(download_info);
                }
                else
                {
                    re_download_list.Add(download_info.m_asset_info);
                }
            }
            if (downloaded_info_list.Count > 0)
            {
                AssetUpdateClient.AddDownloadedList(downloaded_info_list);
            }
            if (re_download_list.Count > 0)
            {
                AddReDownLoadedList(re_download_list);
            }
        }
    }

    /// <summary>
    /// Takes the results queued by AddDownloadedInfoList and merges staged server lists before the
    /// per-asset records, so UpdateAssetInfo copies the newest server entries. Each result leaves
    /// the wait list; only results not marked local add to the downloaded byte count. Packages set
    /// pkg_update and files increment file_update for SaveLocalAssetsInfo.
    /// </summary>
    public static void ProcessAssetsFileInfoUpdate()
    {
        m_tmp_downloaded_info_list.Clear();
        lock (m_lock_downloaded_info_list)
        {
            m_tmp_downloaded_info_list.AddRange(m_downloaded_info_list);
            m_downloaded_info_list.Clear();
        }

        if (m_tmp_downloaded_info_list.Count > 0)
        {
            int add_loaded_size = 0;
            UpdateSeverFileData();
            //先更新服务器数据的缓存，在更新本地记录
            for (int i = 0; i < m_tmp_downloaded_info_list.Count; i++)
            {
                var item = m_tmp_downloaded_info_list[i];
                //下载列表中移除下载完成的资源项
                for (int j = 0; j < m_wait_download_list.Count; j++)
                {
                    var asset = m_wait_download_list[j];
                    if (item.m_asset_info.m_pkg_name == asset.m_pkg_name && item.m_asset_info.m_asset_name == asset.m_asset_name)
                    {
                        m_wait_download_list.RemoveAt(j);
                        break;
                    }
                }
                UpdateAssetInfo(item.m_asset_info);
                if (!item.m_is_local)
                {
                    string log = string.Format("[Download Success] asset name: {0}, asset size: {1}, cost time: {2}", item.m_asset_info.m_asset_name, item.m_asset_info.m_size, item.m_cost_time);
                    LogManager.CBLog(CB_LOG_TYPE.OTHER, log);
                    add_loaded_size += item.m_asset_info.m_size;
                }
                if(item.m_asset_info.m_asset_type == ASSET_TYPE.PKG)
                {
                    pkg_update = true;
                }
                else
                {
                    file_update ++;
                }
            }
            m_needful_assets_loaded_size += add_loaded_size;
        }
    }

    /// <summary>
    /// Copies a package's entry from the server meta into the saved package record. For a file,
    /// copies its server list entry into both the file record and the update record under the full
    /// asset key, creating the package objects when absent.
    /// </summary>
    private static void UpdateAssetInfo(AssetInfo assetinfo)
    {
        if(assetinfo.m_asset_type == ASSET_TYPE.PKG)
        {
            var resource_data = SvrMetaManager.GetMetaData();
            var server_asset = resource_data["pkg"][assetinfo.m_pkg_name];
            if (server_asset != null && server_asset.type == JSONObject.Type.OBJECT)
            {
                var pkg = m_local_pkg_data["pkg"];
                if (pkg == null || pkg.type != JSONObject.Type.OBJECT)
                {
                    pkg = new JSONObject(JSONObject.Type.OBJECT);
                }
                pkg.SetField(assetinfo.m_pkg_name, server_asset);
                m_local_pkg_data.SetField("pkg", pkg);
            }
        }
        else
        {
            var server_pkg_data = m_local_server_file_data["pkg"];
            var server_asset = GetAssetJson(server_pkg_data, assetinfo.m_pkg_name, assetinfo.m_asset_name);
            var local_pkg_data = m_local_file_data[assetinfo.m_pkg_name];
            var update_pkg_data = m_update_file_data[assetinfo.m_pkg_name];
            var asset_key = GetAssetKey(assetinfo.m_pkg_name, assetinfo.m_asset_name);
            if (local_pkg_data == null)
            {
                local_pkg_data = new JSONObject(JSONObject.Type.OBJECT);
            }
            if(update_pkg_data == null)
            {
                update_pkg_data = new JSONObject(JSONObject.Type.OBJECT);
            }
            update_pkg_data.SetField(asset_key, server_asset);
            local_pkg_data.SetField(asset_key, server_asset);
            m_local_file_data.SetField(assetinfo.m_pkg_name, local_pkg_data);
            m_update_file_data.SetField(assetinfo.m_pkg_name, update_pkg_data);
        }
    }

    /// <summary>
    /// Takes the staged lists and URLs under the lock and replaces the staging object with an empty
    /// one. Outside the lock, each staged package replaces that package's whole server list and has
    /// its keys registered. Packages not staged keep their old lists.
    /// </summary>
    private static void UpdateSeverFileData()
    {
        JSONObject temp_source_data = null;
        lock (m_lock_temp_server_data)
        {
            if (m_temp_server_file_data != null && m_temp_server_file_data["pkg"] != null && m_temp_server_file_data["pkg"].type == JSONObject.Type.OBJECT)
            {
                m_local_server_file_data.SetField("url", m_temp_server_file_data["url"]);
                m_local_server_file_data.SetField("url_bak", m_temp_server_file_data["url_bak"]);
                temp_source_data = m_temp_server_file_data["pkg"];
                m_temp_server_file_data = new JSONObject(JSONObject.Type.OBJECT);
            }
        }
        if (temp_source_data != null)
        {
            var server_pkg_data = m_local_server_file_data["pkg"];
            if (server_pkg_data == null || server_pkg_data.type != JSONObject.Type.OBJECT)
            {
                server_pkg_data = new JSONObject(JSONObject.Type.OBJECT);
            }
            var keys = temp_source_data.keys;
            for (int i = 0, imax = temp_source_data.keys_count; i < imax; i++)
            {
                var source_file_data = temp_source_data[keys[i]];
                server_pkg_data.SetField(keys[i], source_file_data);

                var source_file_keys = source_file_data.keys;
                for (int j = 0, jmax = source_file_data.keys_count; j < jmax; j++)
                {
                    RecordAssetKey(keys[i], source_file_keys[j]);
                }
            }
            m_local_server_file_data.SetField("pkg", server_pkg_data);
        }
    }

    /// <summary>
    /// Package data and the server list are written only after a package changed. For files, only
    /// the update record is written; the full file record is merged and saved at the next Init.
    /// Flags are cleared even when a write fails, and the result is false if any write failed.
    /// </summary>
    public static bool SaveLocalAssetsInfo()
    {
        bool rt = true;
        if (pkg_update)
        {
            rt = CFileUtil.SaveDecryptString(m_local_pkg_data.ToString(), GetAssetPkgName()); //存储服务器配置文件
            rt = CFileUtil.SaveDecryptString(m_local_server_file_data.ToString(), GetSvrFileListName()) && rt;
            pkg_update = false;
        }
        if (file_update > 0)
        {
            rt = CFileUtil.SaveDecryptString(m_update_file_data.ToString(), GetAssetUpdateFileName()) && rt; //只存储更新了的部分，协程中定时存储
            file_update = 0;
        }
        return rt;
    }

    /// <summary>
    /// Handles at most ten items per call, taken from the end of the list. Items available as
    /// shipped copies count as loaded; the rest are queued for download, without adding to the
    /// total again since AddCopyList already did.
    /// </summary>
    public static void ProcessAssetsCopyFromRaw()
    {
        int count = 0;
        for (int i = m_wait_copy_list.Count - 1; i >= 0; i--)
        {
            if (count > 9) return;
            count ++;
            var asset_item = m_wait_copy_list[i];
            m_wait_copy_list.RemoveAt(i);
            if (HasLocalTakeOver(asset_item))
            {
                m_needful_assets_loaded_size += asset_item.m_size;
            }
            else
            {
                m_wait_download_list.Add(asset_item);
                AssetDownloadManager.AddWaitList(asset_item);
            }
        }
    }

    /// <summary>
    /// Retries go in at priority 101, above every other level, with need_check and add_load_size
    /// both false, so they replace any queued entry and leave the progress total as it was.
    /// </summary>
    public static void ProcessAssetsWaitReDownload()
    {
        if (m_wait_redownload_list.Count > 0)
        {
            List<AssetInfo> temp_list = new List<AssetInfo>();
            lock (m_lock_wait_redownload_list)
            {
                temp_list.AddRange(m_wait_redownload_list);
                m_wait_redownload_list.Clear();
            }
            for (int i = 0, imax = temp_list.Count; i < imax; i ++)
            {
                TryDownLoadAsset(temp_list[i], 101, false, false);
            }
        }
    }

    /// <summary>
    /// Takes the lock because ProcessAssetsFileInfoUpdate drains this list.
    /// </summary>
    public static void AddDownloadedInfoList(List<DownloadedAssetInfo> downloaded_list)
    {
        lock(m_lock_downloaded_info_list)
        {
            m_downloaded_info_list.AddRange(downloaded_list);
        }
    }

    /// <summary>
    /// Takes the lock because ProcessAssetsWaitReDownload and ClearDownloadData empty this list.
    /// </summary>
    public static void AddReDownLoadedList(List<AssetInfo> redownloaded_list)
    {
        lock (m_lock_wait_redownload_list)
        {
            m_wait_redownload_list.AddRange(redownloaded_list);
        }
    }

    /// <summary>
    /// Set when the base package is queued by UpdateAssetToLocal; this class never clears it, so
    /// the reader resets it through the setter.
    /// </summary>
    public static bool NeedReloadBase
    {
        get { return m_need_reload_base; }
        set { m_need_reload_base = value; }
    }

    /// <summary>
    /// Empties the wait list and the three locked hand-off lists, each under its own lock, and
    /// shuts down AssetDownloadManager.
    /// </summary>
    private static void ClearDownloadData()
    {
        m_needful_assets_total_size = 0;
        m_needful_assets_loaded_size = 0;
        m_wait_download_list.Clear();

        lock (m_lock_wait_redownload_list)
        {
            m_wait_redownload_list.Clear();
        }

        lock (m_lock_downloaded_list)
        {
            m_handle_download_list.Clear();
        }

        lock (m_lock_downloaded_info_list)
        {
            m_downloaded_info_list.Clear();
        }

        AssetDownloadManager.UnInit();
    }

    /// <summary>
    /// Rebuilds the full key from name and param, so name "a.lua" with param ".zip" gives
    /// "a.lua---.zip", alongside md5, size and ts.
    /// </summary>
    public static JSONObject AssetInfoToJson(AssetInfo asset_item)
    {
        var json = new JSONObject(JSONObject.Type.OBJECT);
        json.SetField("key", new JSONObject(asset_item.m_asset_name + SPLIT + asset_item.m_param));
        json.SetField("md5", new JSONObject(asset_item.m_md5));
        json.SetField("size", new JSONObject(asset_item.m_size));
        json.SetField("ts", new JSONObject(asset_item.m_timestamp));
        return json;
    }

    /// <summary>
    /// Returns the live server list object, so changes made by the caller alter this manager's
    /// records.
    /// </summary>
    public static JSONObject GetSvrFileList()
    {
        return m_local_server_file_data;
    }
}
