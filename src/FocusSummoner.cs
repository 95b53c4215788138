using System;
using System.Collections;

/// <summary>
/// Focuses the camera on an attacker before a strong skill.
/// </summary>
public static class FocusSummoner
{
    public static IEnumerator Focus(Summoner summoner, bool is_trigger_feature_camera, Action stay_over_callback)
    {
        throw new NotImplementedException();
    }
}
