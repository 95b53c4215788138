// Read from its part of the battle input or op_slg_config; nothing here reads its fields yet.
public class SLGEditorData
{
    public static SLGEditorData ParseData(JSONObject json)
    {
        return new SLGEditorData();
    }
}
