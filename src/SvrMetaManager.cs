using UnityEngine;

/// <summary>
/// The asset meta that the game server gives: packages with op_md5, md5, size and ts, the package
/// urls, version, base_version and reload_flag. Read from StreamingAssets/svr_meta.json.
/// </summary>
public class SvrMetaManager
{
    public static string MetaVersion { get; set; }

    public static JSONObject GetMetaData()
    {
        var str = CFileUtil.LoadDecryptString(Application.streamingAssetsPath + "/svr_meta.json");
        return string.IsNullOrEmpty(str) ? new JSONObject(JSONObject.Type.OBJECT) : new JSONObject(str);
    }
}
