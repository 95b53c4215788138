using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The battle's fighter info containers: the status views under it, with their attack speed progress and arrows.
/// </summary>
public class BattleUICtl : MonoBehaviour
{
    public void HideAllInfoContainer()
    {
        foreach (SummonerStatusView view in GetComponentsInChildren<SummonerStatusView>(true))
        {
            view.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// With the boss UI shown, the boss's own container stays hidden.
    /// </summary>
    public void ShowAllInfoContainer(bool is_show_boss_ui)
    {
        foreach (SummonerStatusView view in GetComponentsInChildren<SummonerStatusView>(true))
        {
            view.gameObject.SetActive(!is_show_boss_ui || !view.summoner.battleCharacterInfo.battle_info.is_boss);
        }
    }

    public void UpdateCharacterAttackSpeedProgress(List<Summoner> player_list, List<Summoner> enemy_list, bool need_tween)
    {
        foreach (Summoner summoner in player_list.Concat(enemy_list))
        {
            summoner.statusView.SetText("speed", summoner.battleCharacterInfo.battle_info.current_speed_progress.ToString());
        }
    }

    public void HideAllArrow(List<Summoner> player_list, List<Summoner> enemy_list)
    {
        foreach (Summoner summoner in player_list.Concat(enemy_list))
        {
            summoner.statusView.SetArrowVisible(false);
        }
    }
}
