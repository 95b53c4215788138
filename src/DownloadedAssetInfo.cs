/// <summary>
/// An asset checked and moved into place, downloaded or unpacked from a package (m_is_local).
/// </summary>
public class DownloadedAssetInfo
{
    public AssetInfo m_asset_info;
    public long m_cost_time = 0;
    public bool m_is_local = false;
}
