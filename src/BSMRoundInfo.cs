/*
 * Holds one round's chosen attacker, target and skill, the attacker, target and skill currently in
 * use, and the lists of cards that died or were attacked.
 */
using System.Collections.Generic;

public class BSMRoundInfo
{
    public BSMCard attacker;
    public BSMCard selected_target;
    public BSMSkill selected_skill;

    public BSMCard cur_attacker;
    public BSMCard cur_target;
    public BSMSkill cur_used_skill;

    public List<BSMCard> dead_list = new List<BSMCard>();

    public List<BSMCard> attacked_card_list = new List<BSMCard>();
}
