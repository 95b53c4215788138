using UnityEngine;

/// <summary>
/// A fighter's status bar under the battle UI, named after its card: level, nature, hp, attack speed,
/// hit words, skill and buff names, and the arrow of manual mode. It follows its fighter on the screen.
/// </summary>
public class SummonerStatusView : MonoBehaviour
{
    private static readonly string[] LABELS = { "level", "nature", "hp", "speed", "word", "skill", "buff", "arrow" };

    public Summoner summoner;

    public static SummonerStatusView Create(Summoner summoner)
    {
        GameObject go = BattleSceneUtil.AddChild(BattleSceneUtil.GetBattleUICtl().gameObject, new GameObject(summoner.battleCharacterInfo.base_info.card_name));
        foreach (string name in LABELS)
        {
            BattleSceneUtil.AddChild(go, new GameObject(name)).AddComponent<UILabel>();
        }
        SummonerStatusView view = go.AddComponent<SummonerStatusView>();
        view.summoner = summoner;
        view.SetText("arrow", "▼");
        view.SetArrowVisible(false);
        return view;
    }

    void LateUpdate()
    {
        UpdatePosition();
    }

    public void UpdatePosition()
    {
        transform.localPosition = BattleSceneUtil.sceneCamera.WorldToScreenPoint(summoner.transform.position);
    }

    /// <summary>
    /// Sets a label; what a hit, a skill or a buff shows is also written to the log, with the hp.
    /// </summary>
    public void SetText(string label, string text, bool log = false)
    {
        transform.Find(label).GetComponent<UILabel>().text = text;
        if (log)
        {
            Debug.Log(gameObject.name + " " + label + ": " + text + " (hp " + transform.Find("hp").GetComponent<UILabel>().text + ")");
        }
    }

    public void SetArrowVisible(bool visible)
    {
        transform.Find("arrow").gameObject.SetActive(visible);
    }

    public void SetDepth(int depth)
    {
        foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
        {
            widget.depth = depth;
        }
    }

    public void SetColor(Color color)
    {
        foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
        {
            widget.color = color;
        }
    }
}
