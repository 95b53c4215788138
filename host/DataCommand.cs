// dungeonexcel ID: loads dungeon_config.xlsx and prints the floors of dungeon ID and the camp positions they name.
using System;
using System.Linq;

public static class DataCommand
{
	[HostCommand("dungeonexcel")]
	public static void DungeonExcel(string[] args)
	{
		// With no argument the dungeon id is 2. A non-numeric argument makes int.Parse throw
		// before anything is loaded.
		int id = args.Length > 0 ? int.Parse(args[0]) : 2;
		DungeonConfigExcelData.Init();
		var floors = DungeonConfigExcelData.GetGameFloorLevelConfigById(id);
		Console.WriteLine("dungeon " + id + ": " + floors.Count + " floors");
		for (int i = 0; i < floors.Count; i++)
		{
			var f = floors[i];
			// A floor with no boss_enter_camera prints "-" in its place.
			Console.WriteLine("floor " + (i + 1) + ": camera " + f.normal_camera + " [" + string.Join(",", f.support_feature_cameras) + "], enemy " + f.enemy_position
				+ ", self " + f.self_position + ", feature rate " + f.feature_camera_rate + ", boss camera " + (f.boss_enter_camera ?? "-") + ", enemy scale " + f.enemy_model_scale);
		}
		// The enemy and self position keys of every floor are pooled and made distinct, so a camp
		// named by several floors prints once. For example, floors naming (A,B) and (A,C) print A,
		// B and C.
		foreach (string key in floors.SelectMany(f => new[] { f.enemy_position, f.self_position }).Distinct())
		{
			var positions = DungeonConfigExcelData.GetGameCampPositionById(key);
			for (int n = 0; n < positions.Count; n++)
				Console.WriteLine(key + " " + (n + 1) + ": " + string.Join(" ", positions[n].list.Select(v => "(" + v.x + "," + v.y + "," + v.z + ")")));
		}
	}
}
