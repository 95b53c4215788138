/// <summary>
/// Settings keys; each member's name is its field name in config.json.
/// </summary>
public enum ConfigType
{
    MetaVersion,
}
