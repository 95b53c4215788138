// Typed input for the host's scenes: each line is one command, acting on the scene as a player would.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class HostShell
{
    public const string HELP = "commands: click PATH | type PATH TEXT | slide PATH VALUE | mouse X Y | press | release | run SECONDS | show | quit";

    public static void Loop()
    {
        Console.WriteLine(HELP);
        string line;
        // ReadLine gives null when input ends, so the loop also stops when stdin closes, not only
        // on "quit".
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            if (line == "quit") break;
            // Any exception thrown by a command, such as an unknown path or a missing number, is
            // printed as "error: ..." and the loop reads the next line.
            try { Console.Write(Execute(line)); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
    }

    /// Runs one typed command and gives back what it prints.
    public static string Execute(string line)
    {
        // The line splits into at most three parts, so text after "type PATH" keeps its inner
        // spaces. For example, "type a/b hi there" gives ["type", "a/b", "hi there"].
        // RemoveEmptyEntries drops runs of spaces between words.
        string[] parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string arg = parts.Length > 1 ? parts[1] : "";
        // Numbers use the invariant culture, so "0.5" parses the same on every locale.
        float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
        switch (parts[0])
        {
            case "click":
                UIButton button = Find(arg).GetComponent<UIButton>();
                // A disabled button returns a note without running its handlers or stepping a
                // frame.
                if (!button.isEnabled) return arg + " is disabled\n";
                EventDelegate.Execute(button.onClick);
                break;
            case "type":
                UIInput input = Find(arg).GetComponent<UIInput>();
                // "type PATH" with no text sets an empty value before Submit.
                input.value = parts.Length > 2 ? parts[2] : "";
                input.Submit();
                break;
            case "slide": Find(arg).GetComponent<UISlider>().value = F(parts[2]); break;
            case "mouse": Input.SetMousePosition(new Vector3(F(parts[1]), F(parts[2]), 0)); break;
            case "press": Input.SetMouseButton(0, true); break;
            case "release": Input.SetMouseButton(0, false); break;
            case "run": EngineLoop.Run(F(arg)); break;
            case "show": return Show();
            // An unknown word returns the help text and, like show, steps no frame.
            default: return HELP + "\n";
        }
        // Every other command ends with one frame, so the scene reacts before the next line is
        // read.
        EngineLoop.Step();
        return "";
    }

    public static GameObject Find(string path)
    {
        // GameObject.Find is tried first. The root walk below does nothing once go is set.
        GameObject go = GameObject.Find(path);
        // A number that names no child picks the child at that index, e.g. Simulator/setup/player_root/card_root/0.
        string[] parts = path.Split('/');
        foreach (GameObject root in EngineLoop.Roots)
        {
            // Only an active root whose name equals the first path part is walked. The first such
            // root that resolves wins.
            if (go != null || root.name != parts[0] || !root.activeInHierarchy) continue;
            Transform t = root.transform;
            for (int i = 1, n; t != null && i < parts.Length; i++)
                t = t.Find(parts[i]) ?? (int.TryParse(parts[i], out n) && n < t.childCount ? t.GetChild(n) : null);
            // The final object must be active in the hierarchy; an inactive match counts as not
            // found.
            if (t != null && t.gameObject.activeInHierarchy) go = t.gameObject;
        }
        if (go == null) throw new ArgumentException("no object at " + path);
        return go;
    }

    /// The active GameObject tree, with each label's text and each animator's state.
    public static string Show()
    {
        var sb = new StringBuilder();
        foreach (GameObject root in EngineLoop.Roots) Show(root.transform, 0, sb);
        return sb.ToString();
    }

    private static void Show(Transform t, int depth, StringBuilder sb)
    {
        // An object that is inactive itself is skipped along with its whole subtree.
        if (!t.gameObject.activeSelf) return;
        // Each depth level indents by two spaces.
        sb.Append(' ', depth * 2).Append(t.name);
        UILabel label = t.GetComponent<UILabel>();
        if (label != null) sb.Append(" \"").Append(label.text).Append('"');
        Animator animator = t.GetComponent<Animator>();
        if (animator != null) sb.Append(" [").Append(animator.CurrentStateName).Append(']');
        sb.AppendLine();
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), depth + 1, sb);
    }
}
