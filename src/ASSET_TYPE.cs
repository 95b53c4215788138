/// <summary>
/// Whether an AssetInfo names a single file or a whole package.
/// </summary>
public enum ASSET_TYPE
{
    FILE,
    PKG,
}
