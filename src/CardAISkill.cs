// One skill of a general's card in the troop battle: the resource types of its effects (null when it has none).
public class CardAISkill
{
    public CardAIEffect SkillEffect;
    public CardAIEffect ReleaseEffect;
    public CardAIEffect TrajectoryEffect;
}

public class CardAIEffect
{
    public int m_type;
}
