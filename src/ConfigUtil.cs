using System.IO;
using UnityEngine;

/// <summary>
/// The player's local settings, one field per ConfigType, kept in persistentDataPath/config.json.
/// </summary>
public class ConfigUtil
{
    public static void ModifyField(ConfigType type, JSONObject value)
    {
        string path = Application.persistentDataPath + "/config.json";
        var config = File.Exists(path) ? new JSONObject(CFileUtil.LoadDecryptString(path)) : null;
        if (config == null || config.type != JSONObject.Type.OBJECT)
        {
            config = new JSONObject(JSONObject.Type.OBJECT);
        }
        config.SetField(type.ToString(), value);
        CFileUtil.SaveDecryptString(config.ToString(), path);
    }
}
