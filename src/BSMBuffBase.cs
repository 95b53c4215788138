/// <summary>
/// What an effect row does (the first value of its game_skill_effect list): a stat change, hp at
/// each of the holder's turns, or a stun; the row's buff flag gives the direction.
/// </summary>
public enum EnumBSMEffectType { Atk = 1, Defense = 2, Hp = 4, Stun = 5 }

/// <summary>
/// An effect that sits on a card for round_duration of its holder's turns.
/// </summary>
public class BSMBuffBase
{
    public BSMEffect effect;
    public EnumBSMEffectType type;
    public int round;
    public int add_round;
}
