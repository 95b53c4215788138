// Read from its part of the battle input or op_slg_config; nothing here reads its fields yet.
public class SLGBattleTroopDieAniamtion
{
    public static SLGBattleTroopDieAniamtion ParseData(JSONObject json)
    {
        return new SLGBattleTroopDieAniamtion();
    }
}
