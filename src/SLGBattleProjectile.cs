using UnityEngine;

// Flies its object along Curve, then shows its explosion and goes back to the pool.
public class SLGBattleProjectile : MonoBehaviour
{
    public Curve Curve;
    public SLGBattleResourceType Type;
    public bool NeedExplode;
    public SLGBattleResourceType ExplodeType;
    private float m_time;

    // An effect is a projectile that stays at its position for its resource's duration.
    public static void ShowEffect(SLGBattleResourceType type, Vector3 position)
    {
        GameObject obj = SLGBattleResourceManager.GetObject(type);
        obj.transform.position = position;
        SLGBattleProjectile effect = obj.AddComponent<SLGBattleProjectile>();
        effect.Curve = new Curve(position, position, position, SLGBattleUtil.ReadConfig().resource_config[(int)type].m_duration);
        effect.Type = type;
    }

    void Update()
    {
        m_time += Time.deltaTime;
        transform.position = Curve.GetPosition(m_time);
        if (m_time >= Curve.m_time)
        {
            if (NeedExplode)
            {
                ShowEffect(ExplodeType, Curve.m_to);
            }
            Destroy(this);
            SLGBattleResourceManager.Recycle(Type, gameObject);
        }
    }
}
