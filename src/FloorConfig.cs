/*
 * Wraps a dungeon's ordered list of level configs, parsed from and written back to a JSON array; a
 * default instance has a null list.
 */
using UnityEngine;

public struct FloorConfig : BaseData
{
    public System.Collections.Generic.List<FloorLevelConfig> level_config_list;

    public bool TryParse(JSONObject json)
    {
        if (!BaseDataUtil.TryParse(json, out level_config_list))
        {
            return false;
        }

        return true;
    }

    public override string ToString()
    {
        return BaseDataUtil.ToJson(level_config_list).ToString();
    }
}
