/// <summary>
/// One asset to download: a package zip or a file of a package.
/// </summary>
public class AssetInfo
{
    public string m_pkg_name = string.Empty;
    public string m_asset_name = string.Empty;
    public string m_param = string.Empty;
    public string m_md5 = string.Empty;
    public int m_size = 0;
    public long m_timestamp = 0;
    public int m_priority = 0;
    public int m_retry_times = 0;
    public ASSET_TYPE m_asset_type = ASSET_TYPE.FILE;
}
