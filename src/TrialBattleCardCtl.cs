using UnityEngine;
using System;

/// <summary>
/// A card model in the trial battle; effects played on it are attached to its model.
/// </summary>
public class TrialBattleCardCtl : MonoBehaviour
{
    public Quaternion m_init_rotation;

    public void AddEffectOnModel(GameObject effect)
    {
        throw new NotImplementedException();
    }

    public void RemoveEffectOnModel(GameObject effect)
    {
        throw new NotImplementedException();
    }
}
