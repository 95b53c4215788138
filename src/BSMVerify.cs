/*
 * Collects a battle's verification data: BSMVerifyManualSequence entries keyed by an int, each
 * holding a round, a skill id and a selected card id, plus int-to-int maps for the player info at
 * start and end.
 */
using System.Collections.Generic;

//校验信息
public class BSMVerify
{
    public Dictionary<int, BSMVerifyManualSequence> manual_sequence_dict = new Dictionary<int, BSMVerifyManualSequence>();

    public Dictionary<int, int> start_player_info = new Dictionary<int, int>();

    public Dictionary<int, int> end_player_info = new Dictionary<int, int>();
}

// 记录每回合玩家选择的技能和攻击对象
public class BSMVerifyManualSequence
{
    public int round;
    public int skill_id;
    public int selected_card_id;
}
