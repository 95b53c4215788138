// The battle display's enums.
public enum BDMsg
{
}

public enum BDGeneralEffectId
{
    MonsterAppear,
    CameraFocus,
}

public enum BDSkillGroupType
{
    Boss,
}

public enum EnumGuideTriggerType
{
    LevelBegin,
    LevelEnd,
}

// Keys of the display setting's doc_label.
public enum EnumLabelId
{
    AppendAtk = 8308,
    Revive = 8309,
}

public enum Enum_Music
{
    BGM_Battle_Boss,
}
