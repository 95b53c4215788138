// Shooting of a ranged troop type: aim time, flight time, arc height and spawn height.
public class RangeConfig
{
    public TroopType m_type;
    public float m_time;
    public float m_fly_time;
    public float m_max_height;
    public float m_spawn_height;

    public RangeConfig(TroopType type, float time, float fly_time, float max_height, float spawn_height)
    {
        m_type = type;
        m_time = time;
        m_fly_time = fly_time;
        m_max_height = max_height;
        m_spawn_height = spawn_height;
    }
}
