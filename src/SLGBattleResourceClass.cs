/// <summary>
/// The kind of asset that a resource config entry names: an effect, a prefab or a battle model.
/// </summary>
public enum SLGBattleResourceClass
{
    Effect,
    Prefab,
    SLGBattleModel,
}
