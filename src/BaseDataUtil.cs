/*
 * Converts between JSON and BaseData values, their lists and keyed dictionaries, and lists of
 * strings, ints and floats. Parsing is all or nothing: TryParseList and the dictionary readers
 * stop at the first element that fails and leave the out value null. The int-keyed dictionary
 * reader reuses the string-keyed one and only then converts the keys. Writing goes the other way,
 * turning each BaseData into JSON by parsing its ToString text again, with ToJsonList holding the
 * loop the list writers share.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Reads and writes BaseData values, their lists and dictionaries, and plain lists as JSON.
/// </summary>
public static class BaseDataUtil
{
    /// <summary>
    /// Lets TryParseList run one loop for both BaseData items and plain values; each reader reports
    /// whether the element had the right JSON type.
    /// </summary>
    private delegate bool Reader<T>(JSONObject json, out T value);

    public static bool TryParse<T>(JSONObject json, out T data) where T : BaseData, new()
    {
        // The out value stays default unless parsing succeeds, so a half-filled T is never handed
        // back.
        data = default(T);
        if (json == null || json.IsNull())
            return false;
        T t = new T();
        if (!t.TryParse(json))
            return false;
        data = t;
        return true;
    }

    public static bool TryParse<T>(JSONObject json, out List<T> list) where T : BaseData, new()
    {
        return TryParseList(json, out list, TryParse<T>);
    }

    public static bool TryParse(JSONObject json, out List<string> list)
    {
        // The reader copies str before checking the type, but a non-string element still fails the
        // whole list.
        return TryParseList(json, out list, (JSONObject j, out string v) => { v = j.str; return j.type == JSONObject.Type.STRING; });
    }

    public static bool TryParse(JSONObject json, out List<int> list)
    {
        return TryParseList(json, out list, (JSONObject j, out int v) => { v = j.AsInt(); return j.type == JSONObject.Type.NUMBER; });
    }

    public static bool TryParse(JSONObject json, out List<float> list)
    {
        return TryParseList(json, out list, (JSONObject j, out float v) => { v = j.AsFloat(); return j.type == JSONObject.Type.NUMBER; });
    }

    public static bool TryParse<T>(JSONObject json, out Dictionary<string, T> dict) where T : BaseData, new()
    {
        dict = null;
        // Only a JSON object counts; an array or a null gives false with dict left null.
        if (json == null || json.type != JSONObject.Type.OBJECT)
            return false;
        var result = new Dictionary<string, T>();
        for (int i = 0; i < json.keys_count; i++)
        {
            T t;
            if (!TryParse(json[i], out t))
                return false;
            // Keys and values are read by the same position, so value i is stored under key i.
            result[json.keys_at(i)] = t;
        }
        dict = result;
        return true;
    }

    public static bool TryParse<T>(JSONObject json, out Dictionary<int, T> dict) where T : BaseData, new()
    {
        dict = null;
        Dictionary<string, T> by_name;
        if (!TryParse(json, out by_name))
            return false;
        var result = new Dictionary<int, T>();
        foreach (var pair in by_name)
        {
            int key;
            // A key such as "12" becomes 12; a key such as "a" fails the whole dictionary.
            if (!int.TryParse(pair.Key, out key))
                return false;
            result[key] = pair.Value;
        }
        dict = result;
        return true;
    }

    private static bool TryParseList<T>(JSONObject json, out List<T> list, Reader<T> read)
    {
        list = null;
        if (json == null || json.type != JSONObject.Type.ARRAY)
            return false;
        var result = new List<T>();
        for (int i = 0; i < json.keys_count; i++)
        {
            T t;
            if (!read(json[i], out t))
                return false;
            result.Add(t);
        }
        list = result;
        return true;
    }

    public static JSONObject ToJson<T>(T data) where T : BaseData
    {
        // A null value becomes an empty JSONObject; otherwise the ToString text is parsed back, so
        // it must be valid JSON.
        return data == null ? new JSONObject() : new JSONObject(data.ToString());
    }

    public static JSONObject ToJson<T>(List<T> list) where T : BaseData
    {
        return ToJsonList(list, t => ToJson(t));
    }

    public static JSONObject ToJson(List<string> list)
    {
        return ToJsonList(list, s => s == null ? new JSONObject() : new JSONObject(JSONObject.Type.STRING) { str = s });
    }

    public static JSONObject ToJson(List<int> list)
    {
        return ToJsonList(list, v => new JSONObject(v));
    }

    public static JSONObject ToJson(List<float> list)
    {
        return ToJsonList(list, v => new JSONObject(v));
    }

    public static JSONObject ToJson<T>(Dictionary<int, T> dict) where T : BaseData
    {
        // A null dictionary gives an empty JSONObject rather than an empty JSON object.
        if (dict == null)
            return new JSONObject();
        var json = new JSONObject(JSONObject.Type.OBJECT);
        foreach (var pair in dict)
            json.AddField(pair.Key.ToString(), ToJson(pair.Value));
        return json;
    }

    private static JSONObject ToJsonList<T>(List<T> list, Func<T, JSONObject> make)
    {
        var json = new JSONObject(JSONObject.Type.ARRAY);
        // A null list still gives an empty array, unlike the dictionary writer.
        if (list == null)
            return json;
        foreach (T t in list)
            json.AddField(make(t));
        return json;
    }
}
