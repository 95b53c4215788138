/// <summary>
/// A finished download: status 2 is success, any other value a failure.
/// </summary>
public class DownloadAssetInfo
{
    public AssetInfo m_asset_info;
    public int m_down_load_status = 0;
    public long m_cost_time = 0;
}
