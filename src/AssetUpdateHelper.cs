using UnityEngine;

/// <summary>
/// Runs the asset update's main-thread steps each frame and keeps the records saved.
/// </summary>
public class AssetUpdateHelper : MonoBehaviour
{
    void Update()
    {
        AssetUpdateManager.HandleDownloadList();
        AssetUpdateManager.ProcessAssetsWaitReDownload();
        AssetUpdateManager.ProcessAssetsCopyFromRaw();
        AssetUpdateManager.ProcessAssetsFileInfoUpdate();
        AssetUpdateManager.SaveLocalAssetsInfo();
    }
}
