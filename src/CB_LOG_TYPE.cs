/// <summary>
/// Log categories; OTHER is the only member, with value zero.
/// </summary>
public enum CB_LOG_TYPE
{
    OTHER,
}
