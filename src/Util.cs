using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public static class Util
{
    /// A parameter carried in a name: AddParam(5) + "card_btn" gives "[5]card_btn".
    public static string AddParam(object param)
    {
        return "[" + param + "]";
    }

    public static List<string> GetParamList(string name)
    {
        List<string> list = new List<string>();
        foreach (Match m in Regex.Matches(name, @"\[([^\]]*)\]"))
        {
            list.Add(m.Groups[1].Value);
        }
        return list;
    }

    /// The first descendant of that name, at any depth, such as a model's socket.
    public static Transform GetTrans(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            Transform found = child.name == name ? child : GetTrans(child, name);
            if (found != null) return found;
        }
        return null;
    }
}
