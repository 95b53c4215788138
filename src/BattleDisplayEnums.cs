// The battle display's enums.
public enum BDMsg
{
}

// Ids of the general effects table.
public enum BDGeneralEffectId
{
    MonsterAppear = 1,
    CameraFocus = 2,
    RecoverHP = 3,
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
    Critical = 9200,
    StrongHit = 9201,
    Miss = 9202,
    Resist = 9203,
    SkipTurn = 9204,
    AppendAtk = 8308,
    Revive = 8309,
}

public enum Enum_Music
{
    BGM_Battle_Boss,
}
