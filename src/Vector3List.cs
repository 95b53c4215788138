/*
 * A list of Vector3 values read from a JSON array of [x, y, z] arrays and written back in the same
 * shape. TryParse always returns true; for example, [[1,2,3],[0,0,-1]] parses to (1,2,3) and
 * (0,0,-1).
 */
using System.Collections.Generic;
using UnityEngine;

public struct Vector3List : BaseData
{
    public List<Vector3> list;

    public bool TryParse(JSONObject json)
    {
        // Replaces any previous list, so parsing twice does not append. Elements after the third
        // in each entry are ignored.
        list = new List<Vector3>();

        for (int i = 0, count = json.keys_count; i < count; ++i)
        {
            var v_json = json[i];
            var v = new Vector3();
            v.x = v_json[0].AsFloat();
            v.y = v_json[1].AsFloat();
            v.z = v_json[2].AsFloat();
            list.Add(v);
        }
        return true;
    }

    public override string ToString()
    {
        var json = new JSONObject(JSONObject.Type.ARRAY);
        for (int i = 0, count = list.Count; i < count; ++i)
        {
            var v_json = new JSONObject(JSONObject.Type.ARRAY);
            v_json.AddField(list[i].x);
            v_json.AddField(list[i].y);
            v_json.AddField(list[i].z);
            json.AddField(v_json);
        }
        return json.ToString();
    }
}
