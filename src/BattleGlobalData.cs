/*
 * Holds the shared state of a battle in progress: the player, enemy and dead summoner lists, the
 * current attacker and skill show, level progress, and feature-camera bookkeeping.
 * GetSummonerByBattleCharacter maps a card back to its summoner by searching the player list first
 * and then the enemy list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// BattleGlobalData.
/// 战斗过程中的全局数据
/// </summary>
public class BattleGlobalData
{
    public List<Summoner> playerList = new List<Summoner>();
    public List<Summoner> enemyList = new List<Summoner>();
    public List<Summoner> playerDeadList = new List<Summoner>();

    public Summoner attacker;
    public SkillShow skill_show = new SkillShow();

    public BDStaticInfo static_info = new BDStaticInfo();
    public Hashtable resume_param = new Hashtable();
    public FloorLevelConfig current_level_config;
    public int current_level_index;
    public int level_count;
    public bool is_show_boss_ui;
    public bool have_triggered_feature_camera = false;
    public int attack_count_after_trigger_feature_camera = 0;
    public int continuous_no_trigger_feature_camera_count = 0;
    public bool is_in_feature_camera = false;
    public bool is_in_pass_level = false;
    public int before_anti_alising;

    /// <summary>
    /// Compares battleCharacterInfo with == and does not search playerDeadList. When nothing
    /// matches, it logs the card's base id and returns a newly constructed Summoner instead of
    /// null.
    /// </summary>
    public Summoner GetSummonerByBattleCharacter(BSMCard battleCharacterInfo)
    {
        foreach (var summoner in playerList)
        {
            if (summoner.battleCharacterInfo == battleCharacterInfo)
            {
                return summoner;
            }
        }
        foreach (var summoner in enemyList)
        {
            if (summoner.battleCharacterInfo == battleCharacterInfo)
            {
                return summoner;
            }
        }
        Debug.LogError("no this summoner server id: " + battleCharacterInfo.base_info.id);
        return new Summoner();
    }
}
