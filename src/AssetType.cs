/// <summary>
/// Kinds of asset content, with NONE first as value 0.
/// </summary>
public enum AssetType
{
    NONE,
    LUA,
    TEXT,
    TEXTURE,
    ASSETBUNDLE,
    BYTES,
}
