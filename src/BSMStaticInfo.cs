/*
 * Holds the fixed setup of a battle: level count, dungeon, floor and monster nest ids, mode flags,
 * player cards, enemy card lists, cooldowns, random seed, PvP data and the verification record.
 * player_list and all_enemy_list start empty. boss_fight_order, cd_list and verify_info stay null
 * until assigned.
 */
using System.Collections.Generic;

public class BSMStaticInfo
{
    //level
    public int level_count;

    //dungeon
    public int dungeon_id;
    public int floor_id;
    public int floor_index;
    public int monster_nest_id;
    public int monster_nest_lv;

    public int monster_nest_type;
    public EnumBSMDungeonType dungeon_type;
    public bool is_skip_show;
    public bool is_simulate;

    public bool is_floor_need_protect;

    public bool is_video;
    public bool is_win_in_video;

    public bool is_test;

    //attack
    public int attack_bar_length;

    //boss
    public List<BSMBossFightOrder> boss_fight_order;

    //player list
    public List<BSMCard> player_list = new List<BSMCard>();

    //max player for each round
    public int player_max_num;

    //cd
    public List<int> cd_list;

    //enemy list
    public List<List<BSMCard>> all_enemy_list = new List<List<BSMCard>>();

    //random
    public int random_seed;

    //pvp
    public int pvp_attack_type;
    public int pvp_winning_streak;

    public bool is_newhand;

    //verify info
    public BSMVerify verify_info;
}
