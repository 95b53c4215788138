/*
 * Holds a card's list of AI skills, empty until it is filled.
 */
using System.Collections.Generic;

public class CardAIInfo
{
    public List<CardAISkill> CardAISkills = new List<CardAISkill>();
}
