using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The battle's fighter info containers: status bars, attack speed progress and arrows.
/// </summary>
public class BattleUICtl : MonoBehaviour
{
    public void HideAllInfoContainer()
    {
        throw new NotImplementedException();
    }

    public void ShowAllInfoContainer(bool is_show_boss_ui)
    {
        throw new NotImplementedException();
    }

    public void UpdateCharacterAttackSpeedProgress(List<Summoner> player_list, List<Summoner> enemy_list, bool need_tween)
    {
        throw new NotImplementedException();
    }

    public void HideAllArrow(List<Summoner> player_list, List<Summoner> enemy_list)
    {
        throw new NotImplementedException();
    }
}
