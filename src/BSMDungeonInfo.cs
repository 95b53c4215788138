/*
 * Holds the state of one dungeon run: its static setup, auto-battle and revive flags, the current
 * round and level, dead cards, a JSON log array, a verification object and task checking. is_win
 * uses the same XOR-with-EncryptRandom storage as the card stats, so it reads 0 until assigned.
 * The remaining fields store plain values. The last_ fields and calc_time are bare ints starting
 * at 0.
 */
using System.Collections.Generic;

public class BSMDungeonInfo
{
    public BSMStaticInfo static_info = new BSMStaticInfo();

    public bool is_auto_battle;
    public bool is_boss_auto_battle;
    public bool is_resurgence;

    public int cur_round_num;

    public BSMLevelInfo cur_level_info = new BSMLevelInfo();

    public List<BSMCard> dead_list = new List<BSMCard>();

    public BSMCard selected_converged_card;

    public int dizzy_count_at_skill_seg;

    public List<int> dead_at_level_list = new List<int>();

    public List<int> round_num_in_level_list = new List<int>();

    public bool is_have_used_resurgence;
    public bool is_auto_pass;

    private int m_is_win = 0 ^ BSMBattleConst.EncryptRandom;
    public int is_win
    {
        get
        {
            return m_is_win ^ BSMBattleConst.EncryptRandom;
        }
        set
        {
            // The stored field differs from the assigned value unless the key is 0; read it only
            // through this property.
            m_is_win = value ^ BSMBattleConst.EncryptRandom;
        }
    }

    public JSONObject jDungeonLog = new JSONObject(JSONObject.Type.ARRAY);

    public JSONObject verify_json = new JSONObject(JSONObject.Type.OBJECT);

    public string log_time;

    public bool is_end;

    public BDBuffDisplay buff_display = new BDBuffDisplay();

    public BattleTaskChecker task_checker = new BattleTaskChecker();

    public string last_state_name;
    public int last_level;
    public int last_round;
    public int cur_buff_id;
    public int calc_time;
}
