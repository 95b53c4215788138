/// <summary>
/// Two static, non-readonly switches, both true at startup and assignable later.
/// </summary>
public class Const
{
    //发布版本
    public static bool IS_RELEASE = true;
    //资源从服务器下载，否则调试资源从本地打包目录读取
    public static bool IS_ASSETS_RELEASE = true;
}
