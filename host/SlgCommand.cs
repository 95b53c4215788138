// slg FILE: plays the troop battle of a battle input, printing each second's groups and volleys, then the result.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class SlgCommand
{
    [HostCommand("slg")]
    public static void Slg(string[] args)
    {
        // With no argument the sample battle under Application.dataPath is used.
        string file = args.Length > 0 ? args[0] : Path.Combine(Application.dataPath, "SLGBattle/sample_battle.json");
        SLGBattle battle = SLGBattle.Create(SLGBattleUtil.ParseSLGBattleInput(File.ReadAllText(file)));
        TextWriter console = Console.Out;
        // Each pass is one reported second, counted from 1. The loop ends once m_is_end is set.
        for (int second = 1; !battle.m_is_end; second++)
        {
            StringWriter log = new StringWriter();
            // Everything the game prints during these frames goes into log, so it can be counted
            // and filtered. The real console is restored right after.
            Console.SetOut(log);
            EngineLoop.RunUntil(() => battle.m_is_end, 1);
            Console.SetOut(console);
            string[] lines = log.ToString().Split('\n');
            // A line counts when, trimmed, it equals "Sound " plus the sound name. Trimming also
            // removes a trailing '\r' left by splitting on '\n'.
            Func<string, int> count = sound => lines.Count(l => l.Trim() == "Sound " + sound);
            Console.WriteLine("t=" + second + "s " + battle.m_state + ": volleys archer " + count(SLGBattleMusic.RANGE_ATTACK) + ", siege "
                + count(SLGBattleMusic.SIEGE_ATTACK) + "; melee swings " + (count(SLGBattleMusic.INFANTRY_ATTACK) + count(SLGBattleMusic.CAVALRY_ATTACK)));
            foreach (SLGBattleRegiment regiment in new[] { battle.m_attacker, battle.m_defender })
            {
                foreach (SLGBattleGroup group in regiment.m_group_list)
                {
                    // The side label comes from comparing references with battle.m_attacker.
                    Console.WriteLine("  " + (regiment == battle.m_attacker ? "attacker " : "defender ") + group.m_ai.name + " " + group.m_ai.State
                        + " models " + group.m_alive_model_num + "/" + group.m_trans_list.Count + " troops " + group.m_current_num);
                }
            }
            // Of the captured lines, only those starting with "SLGBattle" or containing "rror" (so
            // both "Error" and "error") are echoed.
            foreach (string line in lines.Where(l => l.StartsWith("SLGBattle") || l.Contains("rror")))
            {
                Console.WriteLine(line.TrimEnd());
            }
        }
        SLGBattleInput input = battle.m_input;
        // Any Winner other than m_attacker, null included, prints "defender".
        Console.WriteLine("winner: " + (battle.Winner == battle.m_attacker ? "attacker" : "defender"));
        Console.WriteLine("attacker troops left " + battle.m_attacker.CurrentNum() + " (begin " + input.attacker_begin_total_num + ", end " + input.attacker_end_total_num + ")");
        Console.WriteLine("defender troops left " + battle.m_defender.CurrentNum() + " (begin " + input.defender_begin_total_num + ", end " + input.defender_end_total_num + ")");
    }
}
