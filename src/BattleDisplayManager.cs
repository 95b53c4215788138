using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// The battle scene's component: runs the display steps that the state manager hands it.
/// </summary>
public class BattleDisplayManager : MonoBehaviour
{
    public static bool IS_SIMULATOR;
    public static bool IS_SKILL_NO_CD;
    public static BattleDisplayManager instance;

    public BattleGlobalData GlobalData;

    public BattleRandom Random
    {
        get { throw new NotImplementedException(); }
    }

    public bool IsPaused
    {
        get { throw new NotImplementedException(); }
    }

    public void SetTimeScale(float time_scale)
    {
        throw new NotImplementedException();
    }

    public void SetIsAutoBattle(bool is_auto)
    {
        throw new NotImplementedException();
    }

    public void action_skill_selected(Hashtable param)
    {
        throw new NotImplementedException();
    }
}

public class BattleRandom
{
    public int RandRangeInt(int min, int max)
    {
        throw new NotImplementedException();
    }
}
