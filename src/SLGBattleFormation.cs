using System.Collections.Generic;
using UnityEngine;

// An attacker troop type's group centers (one a group) and its models' positions around a center.
public class SLGBattleFormation
{
    public List<Vector3> m_center_list = new List<Vector3>();
    public List<Vector3> m_relative_pos_list = new List<Vector3>();
}
