/// <summary>
/// A resource list entry: the path given to Resources.Load, a type code, a class, and the duration
/// that ShowEffect gives an effect.
/// </summary>
public class SLGBattleResourceConfig
{
    public string m_name;
    public int m_type;
    public SLGBattleResourceClass m_class;
    public float m_duration;

    public SLGBattleResourceConfig(string name, int type, SLGBattleResourceClass res_class, float duration)
    {
        m_name = name;
        m_type = type;
        m_class = res_class;
        m_duration = duration;
    }
}
