using UnityEngine;
using System;

/// <summary>
/// The mana stones dropped in a level, picked up when the level ends.
/// </summary>
public class DropManager : MonoBehaviour
{
    public void PickAll(int display_num)
    {
        throw new NotImplementedException();
    }
}
