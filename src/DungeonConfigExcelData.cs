/*
 * Reads dungeon layouts from an Excel workbook under the application's data path into two static
 * dictionaries: scene rows grouped by dungeon id, and camp position rows grouped by position key.
 * Init clears both and reloads them, so the getters return empty results until it runs, and
 * calling it again replaces the data instead of appending to it. Load walks every sheet and
 * dispatches on the sheet name, skipping sheets with any other name. Cell text has its spaces
 * removed before use.
 */
using UnityEngine;
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using Excel;

public class DungeonConfigExcelData
{
    /// <summary>
    /// For each dungeon id, one GameFloorLevelConfig per scene row, in sheet order.
    /// </summary>
    private static Dictionary<int, List<GameFloorLevelConfig>> dungeon_config_dict = new Dictionary<int, List<GameFloorLevelConfig>>();
    /// <summary>
    /// For each position key, one Vector3List per position row, in sheet order.
    /// </summary>
    private static Dictionary<string, List<Vector3List>> camp_position_dict = new Dictionary<string, List<Vector3List>>();

    public static void Init()
    {
        dungeon_config_dict.Clear();
        camp_position_dict.Clear();
        Load();
    }

    private static void Load()
    {
        string path = string.Empty;
        path = Application.dataPath + "/Warrior/WarriorExcelConfig/dungeon_config.xlsx";

        using FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        using IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
        // Uses do/while because the reader starts on the first sheet; NextResult moves to the next
        // sheet and returns false after the last one.
        do
        {
            if (excelReader.Name == "场景")
            {
                ParseSceneSheet(excelReader);
            }
            else if (excelReader.Name == "站位")
            {
                ParsePositionSheet(excelReader);
            }

        } while (excelReader.NextResult());
    }

    private static void ParseSceneSheet(IExcelDataReader excelReader)
    {
        // The first Read skips the header row; the loop then handles the data rows.
        excelReader.Read();
        while (excelReader.Read())
        {
            string id_str = excelReader.GetString(0);
            // int.Parse throws on an empty or non-numeric id cell, so every data row needs an id.
            // Rows with the same id append to the same list, so an entry's index is its row order
            // within that dungeon.
            int id = int.Parse(id_str);
            if (!dungeon_config_dict.ContainsKey(id))
            {
                dungeon_config_dict.Add(id, new List<GameFloorLevelConfig>());
            }
            List<GameFloorLevelConfig> floor_list = dungeon_config_dict[id];

            GameFloorLevelConfig data = new GameFloorLevelConfig();
            // Columns 1 to 3 are not read. Columns 4, 6, 7 and 8 must be filled, because Replace
            // or Parse is applied directly to them.
            data.normal_camera = excelReader.GetString(4).Replace(" ", string.Empty);

            data.support_feature_cameras = new List<string>();
            // Column 5 is a comma-separated camera list, so "a, b" becomes ["a", "b"] once spaces
            // are removed. An empty cell leaves an empty list.
            string str = excelReader.GetString(5);
            if (!string.IsNullOrEmpty(str))
            {
                str = str.Replace(" ", string.Empty);
                List<string> support_cameras = new List<string>(str.Split(','));
                data.support_feature_cameras = support_cameras;
            }

            // These store a key into camp_position_dict, not the positions themselves.
            data.enemy_position = excelReader.GetString(6).Replace(" ", string.Empty);
            data.self_position = excelReader.GetString(7).Replace(" ", string.Empty);
            data.feature_camera_rate = float.Parse(excelReader.GetString(8).Replace(" ", string.Empty));
            
            // Columns 9 to 14 are optional. An empty cell leaves the field at its default, which
            // is null for names and 0 for floats.
            string str1 = excelReader.GetString(9);
            if (!string.IsNullOrEmpty(str1))
            {
                str1 = str1.Replace(" ", string.Empty);
                data.animator_enter_camera_name = str1;
            }

            string str2 = excelReader.GetString(10);
            if (!string.IsNullOrEmpty(str2))
            {
                str2 = str2.Replace(" ", string.Empty);
                data.animator_pass_out_camera_name = str2;
            }

            string str3 = excelReader.GetString(11);
            if (!string.IsNullOrEmpty(str3))
            {
                str3 = str3.Replace(" ", string.Empty);
                data.boss_enter_camera = str3;
            }

            string str4 = excelReader.GetString(12);
            if (!string.IsNullOrEmpty(str4))
            {
                str4 = str4.Replace(" ", string.Empty);
                data.card_brightness = float.Parse(str4);
            }

            string str5 = excelReader.GetString(13);
            if (!string.IsNullOrEmpty(str5))
            {
                str5 = str5.Replace(" ", string.Empty);
                data.player_model_scale = float.Parse(str5);
            }

            string str6 = excelReader.GetString(14);
            if (!string.IsNullOrEmpty(str6))
            {
                str6 = str6.Replace(" ", string.Empty);
                data.enemy_model_scale = float.Parse(str6);
            }

            floor_list.Add(data);
        }
    }

    private static void ParsePositionSheet(IExcelDataReader excelReader)
    {
        excelReader.Read();
        while (excelReader.Read())
        {
            // Column 0 is the position key, and rows without one are skipped. Column 1 is not
            // read.
            string str = excelReader.GetString(0);
            if (string.IsNullOrEmpty(str))
            {
                continue;
            }
            str = str.Replace(" ", string.Empty);
            if (!camp_position_dict.ContainsKey(str))
            {
                camp_position_dict.Add(str, new List<Vector3List>());
            }
            List<Vector3List> position_list_list = camp_position_dict[str];

            Vector3List position_list = new Vector3List();
            position_list.list = new List<Vector3>();
            // Columns 2 to 6 each hold at most one position, and empty cells are skipped. A row
            // can therefore yield 0 to 5 vectors, kept in column order.
            for (int i = 2; i < 7; ++i)
            {
                str = excelReader.GetString(i);
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }
                str = str.Replace(" ", string.Empty);
                position_list.list.Add(Str2Vector3(str));
            }
            position_list_list.Add(position_list);
        }
    }

    /// <summary>
    /// Expects "x,y,z", so "1.5,0,-2" gives (1.5, 0, -2). Fewer than three parts throws, and parts
    /// after the third are ignored. float.Parse follows the current culture's decimal separator.
    /// </summary>
    private static Vector3 Str2Vector3(string str)
    {
        List<string> str_list = new List<string>(str.Split(','));
        float x = float.Parse(str_list[0]);
        float y = float.Parse(str_list[1]);
        float z = float.Parse(str_list[2]);
        return new Vector3(x, y, z);
    }

    /// <summary>
    /// Returns the live dictionary itself, so any change a caller makes affects later lookups.
    /// </summary>
    public static Dictionary<int, List<GameFloorLevelConfig>> GetAllGameFloorLevelConfig()
    {
        return dungeon_config_dict;
    }

    /// <summary>
    /// An unknown id gets a new empty list, which is not stored.
    /// </summary>
    public static List<GameFloorLevelConfig> GetGameFloorLevelConfigById(int id)
    {
        if (dungeon_config_dict.ContainsKey(id))
        {
            return dungeon_config_dict[id];
        }
        return new List<GameFloorLevelConfig>();
    }

    public static List<Vector3List> GetGameCampPositionById(string id)
    {
        if (camp_position_dict.ContainsKey(id))
        {
            return camp_position_dict[id];
        }
        return new List<Vector3List>();
    }
}
