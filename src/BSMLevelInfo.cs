/*
 * Groups one level's index, its player and enemy cards, and its current round state.
 */
using System.Collections.Generic;

public class BSMLevelInfo
{
    public int level_index;

    public List<BSMCard> player_list = new List<BSMCard>();

    public List<BSMCard> enemy_list = new List<BSMCard>();

    public BSMRoundInfo cur_round_info = new BSMRoundInfo();
}
