using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A card model in the trial battle; it keeps the effects played on its model.
/// </summary>
public class TrialBattleCardCtl : MonoBehaviour
{
    public Quaternion m_init_rotation;
    private List<GameObject> m_effects = new List<GameObject>();

    public void AddEffectOnModel(GameObject effect)
    {
        m_effects.Add(effect);
    }

    public void RemoveEffectOnModel(GameObject effect)
    {
        m_effects.Remove(effect);
    }
}
