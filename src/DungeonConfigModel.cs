/*
 * Returns the level list of a dungeon config; for an unknown id it returns null, the list of a
 * default FloorConfig.
 */
using UnityEngine;
using System.Collections.Generic;

public class DungeonConfigModel
{
    public static List<FloorLevelConfig> GetFloorConfigById(int floor_id)
    {
        FloorConfig floor_config;
        CardBattleConfigData.TryGetDungeonConfigById(floor_id, out floor_config);
        return floor_config.level_config_list;
    }
}
