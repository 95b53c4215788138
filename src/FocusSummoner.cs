using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Focuses the camera on an attacker before a strong skill.
/// </summary>
public static class FocusSummoner
{
    // Seconds that the camera stays on the attacker.
    const float STAY_TIME = 0.5f;

    /// <summary>
    /// Turns the scene camera to the attacker, stays, calls back and turns back, unless a close-up follows.
    /// </summary>
    public static IEnumerator Focus(Summoner summoner, bool is_trigger_feature_camera, Action stay_over_callback)
    {
        Transform cam = BattleSceneUtil.sceneCamera.transform;
        Quaternion rotation = cam.rotation;
        cam.LookAt(summoner.transform);
        yield return new WaitForSeconds(STAY_TIME);
        stay_over_callback();
        if (!is_trigger_feature_camera)
        {
            cam.rotation = rotation;
        }
    }
}
