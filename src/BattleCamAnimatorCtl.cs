using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the battle camera's animator states by name.
/// </summary>
public class BattleCamAnimatorCtl : MonoBehaviour
{
    // Animator speeds of a close-up's focus, move and stay parts.
    public float feature_camera_focus_speed;
    public float feature_camera_move_speed;
    public float feature_camera_stay_speed;

    public void Play(string state_name)
    {
        GetComponent<Animator>().Play(state_name);
    }

    /// <summary>
    /// Plays the state and waits until its clip has run once.
    /// </summary>
    public IEnumerator CoroutinePlay(string state_name)
    {
        Animator animator = GetComponent<Animator>();
        animator.Play(state_name, 0, 0);
        while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
        {
            yield return null;
        }
    }

    public void ResetAnimatorSpeed()
    {
        GetComponent<Animator>().speed = 1;
    }
}
