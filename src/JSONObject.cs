/*
 * Holds JSON as a tree of JSONObject nodes: Parse reads text by recursive descent through
 * ReadValue and ReadString, AddField and SetField build nodes by hand, and Write turns a tree back
 * into text. An object keeps its keys and values in two parallel lists, so keys[i] names list[i];
 * an array uses list alone. A number keeps its source text for writing, and also a double and a
 * long for reading. The JSONObjectReader extensions turn a node into a C# value and accept null,
 * so a chain of indexers over missing keys still yields a default.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// A JSON value: object, array, string, number, bool or null. A missing key or index reads as
/// null, which the readers below take as their default; text that fails to parse gives a null
/// value, which IsValid rejects.
/// </summary>
public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    public Type type = Type.NULL;
    public List<JSONObject> list = new List<JSONObject>();
    public List<string> keys = new List<string>();
    // str also holds a number's text; n, n1 and l hold a number as double, int and long.
    public string str;
    public double n;
    /// <summary>
    /// Casts l to int, so n1 matches l only within the int range.
    /// </summary>
    public int n1 { get { return (int)l; } }
    public long l;
    public bool b;

    public JSONObject() { }
    public JSONObject(Type t) { type = t; }
    public JSONObject(bool v) { type = Type.BOOL; b = v; }
    public JSONObject(long v) { SetNumber(v.ToString(CultureInfo.InvariantCulture), v); }
    /// <summary>
    /// The "R" format keeps enough digits that parsing str gives back the same float, while n holds
    /// the float widened to double, e.g. 0.1f gives str "0.1" and n 0.100000001490116.
    /// </summary>
    public JSONObject(float v) { SetNumber(v.ToString("R", CultureInfo.InvariantCulture), v); }

    /// <summary>Parses the text; text that is not JSON becomes a string value.</summary>
    public JSONObject(string text)
    {
        // E.g. "abc" is not JSON and becomes the string abc, while "\"abc\"" parses to the same
        // string; "null" parses successfully as a NULL value.
        if (!Parse(text)) { type = Type.STRING; str = text; }
    }

    public JSONObject(byte[] bytes, bool strict)
    {
        // UTF8.GetString keeps a leading byte order mark as U+FEFF, which is not white space, so
        // without the trim ReadValue would reject the text; on failure the value stays NULL and
        // IsValid returns false.
        if (bytes != null) Parse(Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'));
    }

    public static bool IsValid(JSONObject json) { return json != null && json.type != Type.NULL; }

    /// <summary>
    /// Counts list, so for an array this is the element count.
    /// </summary>
    public int keys_count { get { return list.Count; } }

    public string keys_at(int i) { return keys[i]; }

    public JSONObject this[int i] { get { return i >= 0 && i < list.Count ? list[i] : null; } }

    /// <summary>
    /// IndexOf finds the first match; AddField and parsing both keep duplicate keys, and later
    /// duplicates are unreachable by name.
    /// </summary>
    public JSONObject this[string key] { get { int i = keys.IndexOf(key); return i < 0 ? null : list[i]; } }

    public bool HasField(string key) { return keys.Contains(key); }

    public void AddField(JSONObject v)
    {
        if (type == Type.NULL) type = Type.ARRAY;
        // A null argument is stored as a NULL node, so list never holds null and Write can recurse
        // into every entry.
        list.Add(v ?? new JSONObject());
    }
    public void AddField(long v) { AddField(new JSONObject(v)); }
    public void AddField(float v) { AddField(new JSONObject(v)); }

    public void AddField(string key, JSONObject v)
    {
        // A keyed add turns a NULL node into an object and appends even when the key exists;
        // SetField replaces instead.
        if (type == Type.NULL) type = Type.OBJECT;
        keys.Add(key);
        list.Add(v ?? new JSONObject());
    }
    /// <summary>
    /// A null string is stored as JSON null, written as null, and AsString reads it back as null.
    /// </summary>
    public void AddField(string key, string v) { AddField(key, v == null ? new JSONObject() : new JSONObject(Type.STRING) { str = v }); }
    public void AddField(string key, long v) { AddField(key, new JSONObject(v)); }
    public void AddField(string key, float v) { AddField(key, new JSONObject(v)); }
    public void AddField(string key, bool v) { AddField(key, new JSONObject(v)); }

    public void SetField(string key, JSONObject v)
    {
        int i = keys.IndexOf(key);
        // Replaces in place, so the key keeps its position in the written text.
        if (i < 0) AddField(key, v); else list[i] = v ?? new JSONObject();
    }

    /// <summary>
    /// The type stays, so a cleared object writes as {}.
    /// </summary>
    public void Clear() { list.Clear(); keys.Clear(); }

    public override string ToString() { return ToString(false); }

    public string ToString(bool pretty)
    {
        StringBuilder sb = new StringBuilder();
        Write(sb, pretty, 0);
        return sb.ToString();
    }

    /// <summary>
    /// Pretty output puts each item on its own line with depth + 1 tabs and the closing bracket at
    /// depth tabs: {"a":[1]} becomes {, tab "a": [, two tabs 1, tab ], }, one per line.
    /// </summary>
    private void Write(StringBuilder sb, bool pretty, int depth)
    {
        switch (type)
        {
            case Type.STRING: WriteString(sb, str); return;
            case Type.NUMBER: sb.Append(str); return;
            case Type.BOOL: sb.Append(b ? "true" : "false"); return;
            case Type.NULL: sb.Append("null"); return;
        }
        bool obj = type == Type.OBJECT;
        sb.Append(obj ? '{' : '[');
        for (int i = 0; i < list.Count; i++)
        {
            if (i > 0) sb.Append(',');
            if (pretty) sb.Append('\n').Append('\t', depth + 1);
            if (obj) { WriteString(sb, keys[i]); sb.Append(pretty ? ": " : ":"); }
            list[i].Write(sb, pretty, depth + 1);
        }
        // An empty container prints as {} or [] even when pretty.
        if (pretty && list.Count > 0) sb.Append('\n').Append('\t', depth);
        sb.Append(obj ? '}' : ']');
    }

    private static void WriteString(StringBuilder sb, string s)
    {
        sb.Append('"');
        foreach (char c in s)
        {
            switch (c)
            {
                case '"': sb.Append("\\\""); break;
                case '\\': sb.Append("\\\\"); break;
                case '\n': sb.Append("\\n"); break;
                case '\r': sb.Append("\\r"); break;
                case '\t': sb.Append("\\t"); break;
                default:
                    if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c);
                    break;
            }
        }
        sb.Append('"');
    }

    private void SetNumber(string text, double v)
    {
        type = Type.NUMBER;
        str = text;
        n = v;
        // Integral text parses exactly, keeping digits a double would lose; other text truncates
        // the double: "12" gives 12, "2.7" gives 2, "1e3" fails the integer parse and gives 1000.
        l = long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long lv) ? lv : (long)v;
    }

    // Parses the whole text into this value; on any error leaves it null and returns false.
    private bool Parse(string text)
    {
        if (text == null) return false;
        int pos = 0;
        JSONObject v = ReadValue(text, ref pos);
        SkipSpace(text, ref pos);
        if (v == null || pos != text.Length) return false;
        // A constructor cannot replace its object, so the parsed root's fields are copied in.
        type = v.type; list = v.list; keys = v.keys; str = v.str; n = v.n; l = v.l; b = v.b;
        return true;
    }

    private static void SkipSpace(string s, ref int pos)
    {
        while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
    }

    private static JSONObject ReadValue(string s, ref int pos)
    {
        SkipSpace(s, ref pos);
        // Empty or all-white-space input gives null, so Parse fails.
        if (pos >= s.Length) return null;
        char c = s[pos];
        if (c == '{' || c == '[')
        {
            bool obj = c == '{';
            char end = obj ? '}' : ']';
            JSONObject r = new JSONObject(obj ? Type.OBJECT : Type.ARRAY);
            pos++;
            SkipSpace(s, ref pos);
            // Handles an empty container first so "[]" and "{}" do not demand a value.
            if (pos < s.Length && s[pos] == end) { pos++; return r; }
            while (true)
            {
                string key = null;
                if (obj)
                {
                    SkipSpace(s, ref pos);
                    key = ReadString(s, ref pos);
                    SkipSpace(s, ref pos);
                    if (key == null || pos >= s.Length || s[pos++] != ':') return null;
                }
                JSONObject v = ReadValue(s, ref pos);
                if (v == null) return null;
                if (obj) r.keys.Add(key);
                r.list.Add(v);
                SkipSpace(s, ref pos);
                if (pos >= s.Length) return null;
                c = s[pos++];
                if (c == end) return r;
                // A trailing comma fails: in "[1,]" the next ReadValue meets ], scans no number
                // characters and double.TryParse of "" fails.
                if (c != ',') return null;
            }
        }
        if (c == '"')
        {
            string str = ReadString(s, ref pos);
            return str == null ? null : new JSONObject(Type.STRING) { str = str };
        }
        // Literals match by prefix; "trueX" reads true and then fails on the X, at the top level
        // or before a missing comma.
        foreach (string word in new[] { "true", "false", "null" })
        {
            if (string.CompareOrdinal(s, pos, word, 0, word.Length) == 0)
            {
                pos += word.Length;
                return word == "null" ? new JSONObject() : new JSONObject(word == "true");
            }
        }
        int start = pos;
        while (pos < s.Length && "+-.eE0123456789".IndexOf(s[pos]) >= 0) pos++;
        string num = s.Substring(start, pos - start);
        if (!double.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return null;
        JSONObject r2 = new JSONObject();
        r2.SetNumber(num, d);
        return r2;
    }

    private static string ReadString(string s, ref int pos)
    {
        if (pos >= s.Length || s[pos] != '"') return null;
        StringBuilder sb = new StringBuilder();
        for (pos++; pos < s.Length; pos++)
        {
            char c = s[pos];
            if (c == '"') { pos++; return sb.ToString(); }
            if (c != '\\') { sb.Append(c); continue; }
            if (++pos >= s.Length) return null;
            c = s[pos];
            switch (c)
            {
                case 'n': sb.Append('\n'); break;
                case 'r': sb.Append('\r'); break;
                case 't': sb.Append('\t'); break;
                case 'b': sb.Append('\b'); break;
                case 'f': sb.Append('\f'); break;
                case 'u':
                    int u;
                    // Four hex digits must follow the u; each escape gives one char, so a
                    // surrogate pair written as two escapes joins up in the builder.
                    if (pos + 4 >= s.Length || !int.TryParse(s.Substring(pos + 1, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out u)) return null;
                    sb.Append((char)u);
                    // With the loop's pos++ this moves past the last hex digit.
                    pos += 4;
                    break;
                // Any other escaped character is taken as is, so \" \\ and \/ give " \ and /.
                default: sb.Append(c); break;
            }
        }
        // The text ended before a closing quote.
        return null;
    }
}

/// <summary>The readers of a value; they take a missing value (null) as null, 0, false or no items.</summary>
public static class JSONObjectReader
{
    public static bool IsNull(this JSONObject j) { return j == null || j.type == JSONObject.Type.NULL; }
    /// <summary>
    /// Truncates toward zero: 2.7 gives 2, -2.7 gives -2; a string has n 0, so "42" as a string
    /// reads 0.
    /// </summary>
    public static int AsInt(this JSONObject j) { return j == null ? 0 : j.type == JSONObject.Type.BOOL ? (j.b ? 1 : 0) : (int)j.n; }
    /// <summary>
    /// Reads l for a number, keeping integer precision beyond what n holds.
    /// </summary>
    public static long AsLong(this JSONObject j) { return j != null && j.type == JSONObject.Type.NUMBER ? j.l : j.AsInt(); }
    public static float AsFloat(this JSONObject j) { return j == null ? 0 : j.type == JSONObject.Type.BOOL ? j.AsInt() : (float)j.n; }
    /// <summary>
    /// A nonzero number is true; strings, objects and arrays have n 0 and read false.
    /// </summary>
    public static bool AsBool(this JSONObject j) { return j != null && (j.type == JSONObject.Type.BOOL ? j.b : j.n != 0); }
    /// <summary>
    /// A number gives its source text, a bool "true" or "false", an object or array its serialized
    /// JSON.
    /// </summary>
    public static string AsString(this JSONObject j) { return j.IsNull() ? null : j.type == JSONObject.Type.STRING || j.type == JSONObject.Type.NUMBER ? j.str : j.ToString(); }
    /// <summary>
    /// Returns the node's own list, so changing the result changes the node; for an object it holds
    /// the values without keys.
    /// </summary>
    public static List<JSONObject> AsArray(this JSONObject j) { return j == null ? new List<JSONObject>() : j.list; }
}
