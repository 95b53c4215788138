using UnityEngine;

/// <summary>
/// The mana stones dropped in a level, under it, picked up when the level ends.
/// </summary>
public class DropManager : MonoBehaviour
{
    /// <summary>
    /// Picks up every stone left in the level.
    /// </summary>
    public void PickAll(int display_num)
    {
        foreach (Transform stone in transform)
        {
            Destroy(stone.gameObject);
        }
    }
}
