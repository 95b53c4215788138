/*
 * Builds a card's base stats from the GameData card table for a type id, star and level. Hp,
 * attack and defense are scaled by a star-and-level multiplier; the remaining stats are copied
 * straight from the table. The display name comes from DocmData, with a fallback built from the
 * type id when no entry exists.
 */
using UnityEngine;

public class BSMCardModel
{
    public BSMCardModel() { }

    // 根据ID构建卡牌数据
    public static BSMCard CreateCard(int type_id,int star,int lv)
    {
        // Only base_info is filled; battle_info keeps its fresh defaults. base_info is null when
        // the type id is missing from the card table.
        return new BSMCard()
        {
            base_info = GetCardBaseInfoById(type_id,star,lv)
        };
    }

    public static BSMCardBaseInfo GetCardBaseInfoById(int type_id,int star,int lv)
    {
        var result = new BSMCardBaseInfo();
        result.type_id = type_id;
        result.star = star;
        result.lv = lv;

        // base info
        var game_card_info = GameData.GetCardByID(result.type_id);
        // Returns null even though type_id, star and lv were already set, so the caller never
        // receives a partial object.
        if (game_card_info == null)
        {
            return null;
        }
        result.model_id = game_card_info.a[1];
        result.property_id = (BSMCardProperty)game_card_info.a[2];

        // True only when the card row's awake.a0 equals the requested type id.
        result.is_awaken = game_card_info.awake.a0 == type_id;

        // base ablitity
        int star_level_ability = Mathf.FloorToInt((GameData.GetCardAbilityByStarLevel(star,lv) * 10000f) + 0.5f);
        result.hp = Mathf.FloorToInt(game_card_info.a[7] * star_level_ability / 10000.0f);
        result.atk = Mathf.FloorToInt(game_card_info.a[8] * star_level_ability / 10000.0f);
        result.defense = Mathf.FloorToInt(game_card_info.a[9] * star_level_ability / 10000.0f);
        result.speed = game_card_info.a[10];

        result.critical_rate = game_card_info.a[11];
        result.critical_hurt = game_card_info.a[12];

        result.effect_resist = game_card_info.a[13];
        result.effect_hit = game_card_info.a[14];

        result.senior_skill_use_rate = game_card_info.a[16];   

        // name
        doc_main.doc_card.CommonStruct card_doc = DocmData.GetCardByID(result.type_id);
        if(card_doc != null)
        {
            result.card_name = card_doc.name;
        }
        else
        {
            result.card_name = "英雄"+(type_id);
        }

        return result;
    }

    /// <summary>
    /// Returns an empty string for any property value other than the four listed cases.
    /// </summary>
    public static string DebugGetPropertyName(BSMCardProperty property_id)
    {
        var str = string.Empty;
        
        switch (property_id)
        {
            case BSMCardProperty.None:
                str = "无";
                break;

            case BSMCardProperty.Water:
                str = "水";
                break;

            case BSMCardProperty.Fire:
                str = "火";
                break;

            case BSMCardProperty.Wind:
                str = "风";
                break;
        }

        return str;
    }
}
