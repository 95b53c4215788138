/// <summary>
/// Holds a login flag and a delegate type taking a time value.
/// </summary>
public class BinDatabase
{
    public delegate void SetGameTimeDelegate(long time);

    //登录完成后为真
    public static bool LoginOver = false;
}
