// Read from its part of the battle input or op_slg_config; nothing here reads its fields yet.
public class SLGBattleInputNewHandGuide
{
    public static SLGBattleInputNewHandGuide ParseData(JSONObject json)
    {
        return new SLGBattleInputNewHandGuide();
    }
}
