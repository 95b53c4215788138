// Read from its part of the battle input or op_slg_config; nothing here reads its fields yet.
public class SLGBattleCameraConfig
{
    public static SLGBattleCameraConfig ParseData(JSONObject json)
    {
        return new SLGBattleCameraConfig();
    }
}
