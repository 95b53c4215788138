using System.IO;

/// <summary>
/// In debug asset builds, an asset built locally into the package folder is read from there.
/// </summary>
public class DebugDynamicAsset
{
    public static bool IsDebugAsset(string asset_name)
    {
        var path = AssetUpdateManager.PACKAGE_GEN_PATH;
        return Directory.Exists(path) && Directory.GetFiles(path, asset_name, SearchOption.AllDirectories).Length > 0;
    }
}
