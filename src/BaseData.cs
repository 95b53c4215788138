/// <summary>
/// A value read from JSON by TryParse and written back as JSON text by ToString.
/// </summary>
public interface BaseData
{
    bool TryParse(JSONObject json);
}
