/*
 * Gathers one troop battle's inputs in plain public fields: card types, wall and rally flags, each
 * side's attack and life, troop lists and totals at start and end, the winner, display waits and
 * card lists.
 */
using System.Collections.Generic;

public class SLGBattleInput
{
    public int attacker_card_type;
    public int defender_card_type;
    public bool has_wall;
    public bool is_rally_war;
    public bool is_real_battle;
    public long attacker_attack;
    public long attacker_life;
    public long defender_attack;
    public long defender_life;
    public bool attacker_general_captured;
    public bool defender_general_captured;
    public bool player_is_attacker;
    public int template_index;
    /// <summary>
    /// The begin and end lists are filled apart from the totals below, and nothing here keeps the
    /// two in step.
    /// </summary>
    public List<SLGBattleInputTroop> attacker_begin = new List<SLGBattleInputTroop>();
    public List<SLGBattleInputTroop> attacker_end = new List<SLGBattleInputTroop>();
    public List<SLGBattleInputTroop> defender_begin = new List<SLGBattleInputTroop>();
    public List<SLGBattleInputTroop> defender_end = new List<SLGBattleInputTroop>();
    public int attacker_begin_total_num;
    public int attacker_end_total_num;
    public int defender_begin_total_num;
    public int defender_end_total_num;
    public bool is_attacker_win;
    public float wait_show_battle_result;
    public float wait_end_battle_after_show_result;
    public bool low_level_slg_battle_character;
    public List<int> attaker_card_list = new List<int>();
    public List<int> defender_card_list = new List<int>();
    /// <summary>
    /// Stays null unless it is set, for example to what SLGBattleInputNewHandGuide.ParseData
    /// builds.
    /// </summary>
    public SLGBattleInputNewHandGuide newHandGuide;
}
