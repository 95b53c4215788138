using UnityEngine;

/// <summary>
/// The scene object that carries the game's manager components.
/// </summary>
public class Manager
{
    public static GameObject GetManagerObj()
    {
        return GameObject.Find("Manager") ?? new GameObject("Manager");
    }
}
