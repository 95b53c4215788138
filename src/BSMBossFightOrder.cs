/// <summary>
/// Battle data filled by the battle logic.
/// </summary>
public class BSMBossFightOrder
{
}
