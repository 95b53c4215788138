/*
 * Sorts one batch of finished downloads. Each asset that AssetUpdateManager.MovePreAssetToDisk
 * accepts is recorded with its download time, and each one it rejects goes on a re-download list.
 * Both lists are then handed back to AssetUpdateManager.
 */
using System.Collections.Generic;

/// <summary>
/// Checks the downloaded assets and moves them into place; a failed one is downloaded again.
/// </summary>
public class AssetUpdateClient
{
    public static void Init()
    {
    }

    public static void AddDownloadedList(List<DownloadAssetInfo> download_list)
    {
        var downloaded_list = new List<DownloadedAssetInfo>();
        var redownload_list = new List<AssetInfo>();
        foreach (var item in download_list)
        {
            if (AssetUpdateManager.MovePreAssetToDisk(item.m_asset_info))
            {
                downloaded_list.Add(new DownloadedAssetInfo() { m_asset_info = item.m_asset_info, m_cost_time = item.m_cost_time });
            }
            else
            {
                redownload_list.Add(item.m_asset_info);
            }
        }
        // Both lists are passed on even when one or both are empty, with the downloaded list
        // first.
        AssetUpdateManager.AddDownloadedInfoList(downloaded_list);
        AssetUpdateManager.AddReDownLoadedList(redownload_list);
    }
}
