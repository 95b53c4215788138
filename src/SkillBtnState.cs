/// <summary>
/// A skill button's state: its skill id, its cooldown and whether it is grayed out.
/// </summary>
public class SkillBtnState
{
    public int skill_id;
    public int cd;
    public bool gray;
}
