using UnityEngine;
using System;

/// <summary>
/// A fighter's status bar: hp, hit words, skill and buff names.
/// </summary>
public class SummonerStatusView : MonoBehaviour
{
    public void SetColor(Color color)
    {
        throw new NotImplementedException();
    }
}
