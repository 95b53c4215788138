/// <summary>
/// The battle's enums; the values are the ones the game tables hold.
/// </summary>
public enum BSMCardProperty { None = 0, Water = 1, Fire = 2, Wind = 3 }

public enum EnumBSMSkillType { Active = 1, Passive = 2, Leadership = 3 }

public enum EnumBSMTargetCamp { Enemy = 1, Oneself = 2 }

// Single: the chosen or first living card; All: every living card of the camp; Self: the caster.
public enum EnumBSMTargetType { Single = 1, All = 2, Self = 3 }

public enum EnumBSMDamageType { NoDamage = 0, Attack = 1, Cure = 2, Resurgence = 3 }

// The damage factor is a per-ten-thousand rate of the attacker's atk or of the target's hp.
public enum EnumBSMDamageCalculateMode { Atk = 1, Hp = 2 }

public enum EnumBSMEffectFrom { NormalSkill = 0, PassiveSkill = 1, LeaderSkill = 2 }

public enum EnumBSMEffectDurationType { Once = 0, Round = 1, Forever = 2 }

public enum BSMEffectTriggerCondition { Hit = 0, LevelBegin = 1 }

public enum EnumSkillAvailableArea { All = 0 }

public enum SkillUpgradeType { CDDecrease = 1, DamageUp = 2, CureUp = 3, EffectHitProbAddition = 4, ShieldUp = 5 }

public enum EnumBSMDungeonType { Normal = 0, Arena = 1, Trial = 2 }

public enum EnumBSMAttackType { Normal = 0, ComboAtk, AppendAtk, AtkBack, Revenge, AtkBackAfterAttackedMutiple, PassiveResurgence, AtkBackWithSkill2, AtkBackBeforeDead }

public enum EnumBSMAttackEffect { Normal = 0, Critical, StrongHit, Miss }
