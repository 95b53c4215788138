using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Plays the battle camera's animator states by name.
/// </summary>
public class BattleCamAnimatorCtl : MonoBehaviour
{
    public float feature_camera_focus_speed;
    public float feature_camera_move_speed;
    public float feature_camera_stay_speed;

    public void Play(string state_name)
    {
        throw new NotImplementedException();
    }

    public IEnumerator CoroutinePlay(string state_name)
    {
        throw new NotImplementedException();
    }

    public void ResetAnimatorSpeed()
    {
        throw new NotImplementedException();
    }
}
