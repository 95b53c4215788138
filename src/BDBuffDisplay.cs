using System.Collections.Generic;

public enum EnumBDBuffChange { Add, Remove, Resist, Hp, SkipTurn }

/// <summary>
/// The buff changes a step shows: an effect landed on a card, ended, was resisted, changed its hp
/// at its turn (value: the heal, or the damage as a negative number), or made it skip its turn.
/// </summary>
public class BDBuffDisplay
{
    public class Item
    {
        public BSMCard card;
        public int effect_id;
        public EnumBDBuffChange change;
        public int value;
    }

    public List<Item> item_list = new List<Item>();

    public void Add(BSMCard card, int effect_id, EnumBDBuffChange change, int value = 0)
    {
        item_list.Add(new Item { card = card, effect_id = effect_id, change = change, value = value });
    }
}
