/*
 * Reads skill presentation data from Excel workbooks into static lookup tables. Reload empties
 * every table, then loads each workbook listed in FILE_NAME_ARRAY in order. Load walks every sheet
 * and dispatches on the sheet name to a parser that fills one table; sheets with other names are
 * ignored. Tables are not cleared between workbooks, so a later workbook cannot override an id
 * from an earlier one: the duplicate is logged and the first entry is kept. The getters hand out
 * the live dictionaries, so callers see the effect of any later Reload.
 */
using Excel;
using System.Data;
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class SkillExcelData {

	public SkillExcelData() {
	}

	/// <summary>
	/// Keyed by the first-column text with spaces removed, unlike the other tables, which are keyed
	/// by a parsed int.
	/// </summary>
	private static Dictionary<string, GameSkillShow> skill_show_dict = new Dictionary<string, GameSkillShow>();
	private static Dictionary<int, GameAttackInfo> attack_effect_info_dict = new Dictionary<int, GameAttackInfo>();
	private static Dictionary<int, GameBullet> bullet_dict = new Dictionary<int, GameBullet>();
	/// <summary>
	/// The three effect sheets share one parser and one row layout; they differ only in which of
	/// these tables each one fills.
	/// </summary>
	private static Dictionary<int, EffectInfo> skill_effect_dict = new Dictionary<int, EffectInfo>();
	private static Dictionary<int, EffectInfo> general_effect_dict = new Dictionary<int, EffectInfo>();
	private static Dictionary<int, EffectInfo> default_effect_dict = new Dictionary<int, EffectInfo>();

	/// <summary>
	/// Workbook base names, loaded in this order into the same shared tables.
	/// </summary>
	private static string[] FILE_NAME_ARRAY = new string[] { "skill", "skill_v3" };


	public static void Init()
	{
		// Init is just a first Reload; calling it again clears and reloads everything.
		Reload ();
	}

	public static void Reload()
	{
		// The tables are cleared in place, not replaced, so any dictionary a caller got from a
		// getter empties and refills along with them.
		skill_show_dict.Clear ();
		attack_effect_info_dict.Clear ();
		bullet_dict.Clear ();
		skill_effect_dict.Clear ();
		general_effect_dict.Clear ();
        default_effect_dict.Clear ();
		for (int i = 0 , length = FILE_NAME_ARRAY.Length; i < length; i ++)
        {
			// For example, the second name resolves to Application.dataPath plus
			// /Warrior/WarriorExcelConfig/skill_v3.xlsx. A missing file makes the FileStream
			// constructor throw, which Reload does not catch, so later workbooks stay unloaded.
			string file_path = Application.dataPath + "/Warrior/WarriorExcelConfig/" + FILE_NAME_ARRAY[i] + ".xlsx";
			Load (file_path);
        }
    }

	private static void Load(string file_path)
	{
		using FileStream stream = new FileStream (file_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		using IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader (stream);
		// The reader starts on the first sheet. Each pass handles the current sheet, and
		// NextResult moves to the next one, ending the loop after the last.
		for (;;)
		{
			// Sheet names are compared exactly, so a renamed or misspelled sheet is silently
			// skipped.
			if (excelReader.Name == "技能") {
				ParseSkillSheet(excelReader);
			} else if (excelReader.Name == "打击") {
				ParseAttackSheet(excelReader);
			} else if (excelReader.Name == "子弹") {
				ParseBulletSheet(excelReader);
			} else if (excelReader.Name == "技能特效") {
				// The sheet name is passed only so that duplicate-id errors can say which sheet
				// they came from.
				ParseEffectSheet(excelReader, skill_effect_dict , excelReader.Name);
			} else if (excelReader.Name == "通用特效") {
				ParseEffectSheet(excelReader, general_effect_dict , excelReader.Name);
			} else if (excelReader.Name == "默认特效") {
				ParseEffectSheet(excelReader, default_effect_dict, excelReader.Name);
            }
			if (!excelReader.NextResult ())
				break;
		}

	}

	private static void ParseSkillSheet(IExcelDataReader excelReader)
	{
		// The first row is read and discarded as a header; the loop then handles one skill per
		// row.
		excelReader.Read ();

        while (excelReader.Read()) {
            GameSkillShow skill_show = new GameSkillShow();
            // Every cell is read as a string and stripped of spaces before parsing. A row with an
            // empty first column is skipped entirely, so blank separator rows are harmless.
            string value_str = excelReader.GetString(0);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.skillId = value_str;
            } else {
                continue;
            }

            value_str = excelReader.GetString(1);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.move = new MoveInfo();
                // int.Parse and float.Parse throw on non-numeric text, and nothing in this parser
                // catches that, so one bad cell aborts the whole Reload.
                int destinationInt = int.Parse(value_str);
                skill_show.move.dest = (Destination)destinationInt;
            }

            value_str = excelReader.GetString(2);
            // Columns 2 and 3 write into move, which only exists when column 1 was filled; without
            // a destination they are skipped.
            if (skill_show.move != null && !string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.move.destFrontDistance = float.Parse(value_str);
            }

            value_str = excelReader.GetString(3);
            if (skill_show.move != null && !string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.move.move_curve = (EnumMoveCurve)int.Parse(value_str);
            }

            //bullet list
            value_str = excelReader.GetString(4);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                // All pairs go into a single inner list, so when this column is filled, bulletList
                // holds exactly one list.
                skill_show.bulletList = new List<List<GameShootBulletInfo>>();
                List<GameShootBulletInfo> cur_shootBulletInfoList = new List<GameShootBulletInfo>();
                // The cell alternates time and bullet id: "0.2,101,0.5,102" gives two entries,
                // (0.2, 101) and (0.5, 102). With an odd token count the last time has no id and
                // is dropped, because entries are added only on the id step.
                List<string> bulletNameList = new List<string>(value_str.Split(','));

                GameShootBulletInfo cur_shootBulletInfo = null;
                for (int i = 0; i < bulletNameList.Count; i++) {
                    if (i % 2 == 0) {
                        cur_shootBulletInfo = new GameShootBulletInfo();
                        cur_shootBulletInfo.shootTime = float.Parse(bulletNameList[i]);
                    } else {
                        cur_shootBulletInfo.bulletId = int.Parse(bulletNameList[i]);
                        cur_shootBulletInfoList.Add(cur_shootBulletInfo);
                    }
                }
                skill_show.bulletList.Add(cur_shootBulletInfoList);
            }

            value_str = excelReader.GetString(5);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                // Columns 5 to 7 are stored as bare int ids; no EffectInfo is attached here.
                skill_show.cast_effect_id = int.Parse(value_str);
            }

            value_str = excelReader.GetString(6);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.move_effect_id = int.Parse(value_str);
            }

            value_str = excelReader.GetString(7);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.attack_effect_id = int.Parse(value_str);
            }


            value_str = excelReader.GetString(8);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                // Uses the same time,id pairing as the bullet column, but entries go straight into
                // a flat list: "0.3,5" gives one entry with play_time 0.3 and
                // attack_effect_info_id 5.
                skill_show.play_attack_effect_info_list = new List<GameAttackEffectInfo>();

                List<string> damageTimeAndIdList = new List<string>(value_str.Split(','));
                GameAttackEffectInfo cur_game_attack_effect_info = null;
                for (int i = 0; i < damageTimeAndIdList.Count; i++) {
                    if (i % 2 == 0) {
                        cur_game_attack_effect_info = new GameAttackEffectInfo();
                        cur_game_attack_effect_info.play_time = float.Parse(damageTimeAndIdList[i]);
                    } else {
                        cur_game_attack_effect_info.attack_effect_info_id = int.Parse(damageTimeAndIdList[i]);
                        skill_show.play_attack_effect_info_list.Add(cur_game_attack_effect_info);
                    }
                }
            }


            //cast_sound_effect
            value_str = excelReader.GetString(9);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.cast_sound_effect = value_str;
            }

            //feature_camera
            value_str = excelReader.GetString(10);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.feature_camera = value_str;
            }

            //feature_camera_time
            value_str = excelReader.GetString(11);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                // Each comma-separated token becomes one float; for example, "1,2.5" gives [1,
                // 2.5].
                string[] featureCameraTimeStrs = value_str.Split(',');
                skill_show.feature_camera_time = new List<float>();
                foreach (string featureCameraTimeStr in featureCameraTimeStrs) {
                    skill_show.feature_camera_time.Add(float.Parse(featureCameraTimeStr));
                }
            }

            //close_action_complete_delay
            value_str = excelReader.GetString(12);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.close_action_complete_delay = float.Parse(value_str);
            }

            //before_play_skill_delay
            value_str = excelReader.GetString(13);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_show.before_play_skill_delay = float.Parse(value_str);
            }

            //is_focus
            value_str = excelReader.GetString(14);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                // Only the value 1 turns focus on; any other integer sets it to false.
                skill_show.is_focus = int.Parse(value_str) == 1 ? true : false;
            }

            //最后加入到表格
            try {
                // Dictionary.Add throws ArgumentException on a duplicate key. Catching it logs the
                // id and keeps the entry loaded first, including one from an earlier workbook.
                skill_show_dict.Add(skill_show.skillId, skill_show);
            } catch(ArgumentException ex) {
                Debug.LogError("技能表有重复id， id是" + skill_show.skillId);
            }
        }
    }

	public static Dictionary<string, GameSkillShow> GetSkillShowDict()
	{
		// Returns the live table, not a copy.
		return skill_show_dict;
	}

	private static void ParseAttackSheet(IExcelDataReader excelReader)
	{
		// Uses the same header skip and empty-id rule as the skill sheet; here the id column is
		// parsed as an int.
		excelReader.Read ();

		while (excelReader.Read()) {
			GameAttackInfo attackInfo = new GameAttackInfo ();
			string value_str = excelReader.GetString (0);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				attackInfo.id = int.Parse (value_str);
			} else {
				continue;
			}

			value_str = excelReader.GetString (1);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				attackInfo.aoe_time_interval = float.Parse (value_str);
			}

			value_str = excelReader.GetString (2);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				attackInfo.effect_id = int.Parse (value_str);
			}


			value_str = excelReader.GetString (3);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				attackInfo.target = int.Parse (value_str);;
			}

			value_str = excelReader.GetString (4);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				attackInfo.damage_interval_list = new List<float> ();

				// Unlike the other numeric columns, each interval token is checked first:
				// "0.1,x,0.3" logs an error for x and yields [0.1, 0.3] instead of aborting the
				// load.
				List<string> damageIntervalList = new List<string>(value_str.Split(','));
				foreach (string damageIntervalStr in damageIntervalList)
				{
					float tmpFloat = 0;
					bool isFloat = float.TryParse (damageIntervalStr, out tmpFloat);
					if (isFloat) {
						attackInfo.damage_interval_list.Add (float.Parse(damageIntervalStr));
					} else {
						UnityEngine.Debug.LogError ("打击Id: " + attackInfo.id + ". 伤害间隔配置格式不对");
					}
				}
			}


			//最后加入到表格
			try {
				// Duplicate ids are logged and the first row wins.
				attack_effect_info_dict.Add (attackInfo.id, attackInfo);
			} catch(ArgumentException ex) {
				Debug.LogError("打击表有重复id， id是" + attackInfo.id);
			}
		}
	}

	public static GameAttackInfo GetAttackEffectInfoById(int id)
	{
		// An unknown id returns null instead of throwing.
		if (attack_effect_info_dict.ContainsKey (id)) {
			return attack_effect_info_dict [id];
		}
		return null;
	}

	/// <summary>
	/// Returns the live bullet table keyed by int id; there is no per-id getter for bullets.
	/// </summary>
	public static Dictionary<int, GameBullet> GetBulletDict()
	{
		return bullet_dict;
	}

	private static void ParseBulletSheet(IExcelDataReader excelReader)
	{
		excelReader.Read ();

		while (excelReader.Read ()) {
			GameBullet game_bullet = new GameBullet ();
			string value_str = excelReader.GetString (0);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				game_bullet.id = int.Parse (value_str);
			} else {
				continue;
			}

			value_str = excelReader.GetString (1);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				game_bullet.effect_id = int.Parse (value_str);
			}

			value_str = excelReader.GetString (2);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				// The integer is cast straight to BulletMoveDest without a range check.
				game_bullet.move_dest = (BulletMoveDest)  int.Parse (value_str);
			}


			value_str = excelReader.GetString (3);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				// Any non-empty return time also marks the bullet as returning; an empty cell
				// leaves both fields at their defaults.
				game_bullet.is_return = true;
				game_bullet.return_time = float.Parse (value_str);
			}

			//最后加入到表格
			try {
				bullet_dict.Add (game_bullet.id, game_bullet);
			} catch (ArgumentException ex) {
				Debug.LogError("子弹表有重复id， id是" + game_bullet.id);
			}
		}
	}

	public static EffectInfo GetSkillEffectById(int id)
	{
		// Returns null for an unknown id; the general and default tables are exposed only as whole
		// dictionaries.
		if (skill_effect_dict.ContainsKey (id)) {
			return skill_effect_dict [id];
		}
		return null;
	}

	/// <summary>
	/// Returns the live table, which Reload empties and refills in place.
	/// </summary>
	public static Dictionary<int, EffectInfo> GetGeneralEffectDict()
	{
		return general_effect_dict;
	}

	public static Dictionary<int, EffectInfo> GetDefaultEffectDict()
	{
		return default_effect_dict;
	}

	/// <summary>
	/// Used for all three effect sheets. Rows share the same eleven-column layout and are stored in
	/// eff_dict.
	/// </summary>
	private static void ParseEffectSheet(IExcelDataReader excelReader , Dictionary<int, EffectInfo> eff_dict , string sheet_name)
	{
		excelReader.Read ();

		while (excelReader.Read()) {
			EffectInfo skill_effect_info = new EffectInfo ();
			string value_str = excelReader.GetString (0);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				skill_effect_info.id = int.Parse (value_str);
			} else {
				continue;
			}

			value_str = excelReader.GetString (1);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				// Spaces are stripped from text columns too, so a file name or mount point name
				// cannot contain spaces.
				skill_effect_info.fileName = value_str;
			}

			value_str = excelReader.GetString (2);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				skill_effect_info.duration = float.Parse (value_str);
			}

			value_str = excelReader.GetString (3);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				skill_effect_info.round_end_time_point = float.Parse (value_str);
			}

			value_str = excelReader.GetString (4);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				skill_effect_info.feature_camera_round_end_time_point = float.Parse (value_str);
			} 

			value_str = excelReader.GetString (5);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				skill_effect_info.feature_camera_speed_factor = float.Parse (value_str);
			}

			value_str = excelReader.GetString (6);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				skill_effect_info.mount_point_name = value_str;
			}

			value_str = excelReader.GetString (7);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				int useing_int = int.Parse (value_str);
				// Only the value 1 changes follow, setting it to false; any other value leaves the
				// field as constructed.
				if (useing_int == 1) {
					skill_effect_info.follow = false;
				}
			}
				

			value_str = excelReader.GetString (8);
			if (!string.IsNullOrEmpty (value_str)) {
				value_str = value_str.Replace (" ", string.Empty);
				int useing_int = int.Parse (value_str);
				// Only the value 1 sets the orientation flag; other values leave it unchanged.
				if (useing_int == 1) {
					skill_effect_info.use_character_attack_orientation = true;
				}
			}

            value_str = excelReader.GetString(9);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_effect_info.follow_time = float.Parse(value_str);
            }

            value_str = excelReader.GetString(10);
            if (!string.IsNullOrEmpty(value_str)) {
                value_str = value_str.Replace(" ", string.Empty);
                skill_effect_info.original_length = float.Parse(value_str);
            }
            //最后加入到表格
            try {
				// Duplicates are logged with sheet_name, and the first row is kept.
				eff_dict.Add(skill_effect_info.id, skill_effect_info);
			} catch (ArgumentException ex) {
				Debug.LogError(sheet_name + "表有重复id， id是" + skill_effect_info.id);
			}
		}
    }

}
