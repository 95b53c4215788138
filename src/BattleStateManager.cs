/*
 * Simulates a dungeon battle as a lazy sequence of display steps. Run yields dungeon_begin, then
 * for each level a level_begin, the steps of every turn and a level_end, and finally dungeon_end.
 * Each step is a Hashtable built by Step, carrying the buff and hp changes gathered since the
 * previous step through TakeBuffDisplay. Turn order comes from NextAttacker's speed bar, a turn
 * from Turn, each attack from Attack, Hit and Damage, and every buff from ApplyEffect. ChangeHp
 * and BuffChange also write the dungeon log. All chances come from one BattleRandom seeded by
 * random_seed, so the same input gives the same battle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a dungeon battle from the simulator's input to its end. The battle is a sequence of
/// display steps: with is_simulate it runs through at once, otherwise the display pulls each step
/// (NextStep) and tells when it has been shown (StepShown).
/// </summary>
public class BattleStateManager
{
    private static BattleStateManager m_instance;

    public static BattleStateManager GetInstance()
    {
        // The instance is created on first use and then kept, so every caller shares one battle.
        if (m_instance == null)
            m_instance = new BattleStateManager();
        return m_instance;
    }

    // Used when the input names no attack bar length.
    private const int DefaultAttackBarLength = 1000;

    public BSMDungeonInfo DungeonInfo = new BSMDungeonInfo();

    public List<string> SceneNameList;

    private IEnumerator<Hashtable> m_steps;
    private bool m_is_showing;
    private BSMSkill m_selected_skill;
    private BattleRandom m_random;
    private JSONObject m_log;
    private BSMCard m_turn_card;

    public void HandleBegin(string input)
    {
        JSONObject input_json = new JSONObject(input);
        InitDungeon(input_json);
        if (DungeonInfo.static_info.is_simulate)
        {
            DungeonInfo.is_auto_battle = true;
            // Draining the enumerator runs the whole battle at once; with auto battle set, no turn
            // waits for a skill choice.
            while (m_steps.MoveNext()) { }
        }
        else
        {
            BattleDisplayManager.instance.Begin(input_json);
        }
    }

    /// <summary>
    /// Builds the dungeon from the input; the battle then waits for its steps to be pulled.
    /// </summary>
    public void InitDungeon(JSONObject input)
    {
        DungeonInfo = new BSMDungeonInfo();
        BSMStaticInfo info = DungeonInfo.static_info;
        for (int i = 0; i < input.keys_count; i++)
        {
            // Any input key that names an int or bool field of BSMStaticInfo is copied into that
            // field by reflection. Keys that match no field, or a field of another type, are
            // skipped, and those fields are set by hand below.
            System.Reflection.FieldInfo field = typeof(BSMStaticInfo).GetField(input.keys_at(i));
            if (field != null && (field.FieldType == typeof(int) || field.FieldType == typeof(bool)))
                field.SetValue(info, field.FieldType == typeof(bool) ? (object)input[i].AsBool() : input[i].AsInt());
        }
        info.dungeon_type = (EnumBSMDungeonType)input["battle_type"].AsInt();
        info.boss_fight_order = input["boss_fight_order"].list.ConvertAll(order => new BSMBossFightOrder { order = order.AsInt() });
        info.verify_info = new BSMVerify();
        if (info.attack_bar_length <= 0)
            info.attack_bar_length = DefaultAttackBarLength;

        JSONObject players_enemies = input["players_enemies"];
        info.player_list = players_enemies["players"].list.ConvertAll(card => CreateCard(card, true));
        // Enemies come as one list per level, while the players form one list that is kept through
        // every level.
        info.all_enemy_list = players_enemies["enemies"].list.ConvertAll(level => level.list.ConvertAll(card => CreateCard(card, false)));

        // Seeded from random_seed as set by the reflection loop above, so a missing key leaves the
        // field's default.
        m_random = new BattleRandom(info.random_seed);
        // Run doesn't start until the first MoveNext, so nothing has been simulated yet.
        m_steps = Run().GetEnumerator();
        m_is_showing = false;
        m_selected_skill = null;
    }

    /// <summary>
    /// The next display step, or null while the last one is being shown, while a player card
    /// waits for its skill in manual mode, and once the battle is over.
    /// </summary>
    public Hashtable NextStep()
    {
        if (m_steps == null || m_is_showing || !m_steps.MoveNext())
            return null;
        Hashtable step = m_steps.Current;
        // The showing flag holds later pulls back until StepShown. A select_skill step doesn't set
        // it, and the null steps Turn yields while waiting for a choice clear it, so polling goes
        // on.
        m_is_showing = step != null && (string)step["step"] != "select_skill";
        return step;
    }

    public void StepShown()
    {
        m_is_showing = false;
    }

    /// <summary>
    /// The manual choice of the card whose turn it is; a skill it can't use now is ignored.
    /// </summary>
    public void SelectSkill(int skill_id)
    {
        BSMCard card = DungeonInfo.cur_level_info.cur_round_info.attacker;
        // Only a ready active skill with that id is taken; otherwise m_selected_skill becomes null
        // and Turn keeps waiting.
        if (card != null)
            m_selected_skill = card.base_info.skill_list.Find(skill => skill.skill_id == skill_id && IsReady(skill));
    }

    public void HandleQuit()
    {
        // Dropping the enumerator makes NextStep return null from now on.
        m_steps = null;
        DungeonInfo.is_end = true;
        CardBattleSimulatorEntry.Instance.gameObject.SetActive(true);
        CardBattleSimulatorUI.Instance.SetToolBarVisible(false);
    }

    // a: pk id, card type id, level, passive id, hp rate, boss flag, all hp, cure rate, ..., damage
    // rate (index 9), ...; s: the levels of the card table's skills. Rates are in percent.
    private BSMCard CreateCard(JSONObject json, bool is_player)
    {
        JSONObject a = json["a"];
        int type_id = a[1].AsInt();
        game_main.game_card.Card table = GameData.GetCardByID(type_id);
        BSMCard card = BSMCardModel.CreateCard(type_id, table.a[0], a[2].AsInt());
        BSMCardBaseInfo base_info = card.base_info;
        base_info.id = a[0].AsInt();
        Dictionary<int, int> skill_levels = new Dictionary<int, int>();
        // The card table's skill ids are paired by position with the levels in s.
        for (int i = 0; i < table.s.Count; i++)
            skill_levels[table.s[i]] = json["s"][i].AsInt();
        base_info.skill_list = BSMCardSkillModel.GetSkillListByIdLevelDic(skill_levels);

        BSMCardBattleInfo info = card.battle_info;
        info.is_player = is_player;
        info.is_boss = a[5].AsInt() == 1;
        // The input rates are percents of the base stats; for example, base hp 2000 with a[4] of
        // 150 gives 3000, and current hp starts full.
        info.hp = base_info.hp * a[4].AsInt() / 100;
        info.current_hp = info.hp;
        info.atk = base_info.atk * a[9].AsInt() / 100;
        info.defense = base_info.defense;
        info.speed = base_info.speed;
        info.critical_rate = base_info.critical_rate;
        info.critical_hurt = base_info.critical_hurt;
        info.effect_hit = base_info.effect_hit;
        info.effect_resist = base_info.effect_resist;
        // A card faster than the threshold acts again by the share of the threshold it exceeds it by.
        int threshold = BSMBattleConst.SpeedCanAttackThreshold;
        // A card slower than the threshold gets a negative rate and never acts twice in a turn; a
        // card at 1.2 times the threshold gets 2000, a 20% chance.
        info.continue_round_rate = (info.speed - threshold) * 10000 / threshold;
        return card;
    }

    private IEnumerable<Hashtable> Run()
    {
        BSMDungeonInfo dungeon = DungeonInfo;
        BSMStaticInfo info = dungeon.static_info;
        yield return Step("dungeon_begin", "dungeon_id", info.dungeon_id, "floor_id", info.floor_id, "floor_index", info.floor_index, "level_count", info.level_count);

        // The dungeon stops early once every player is dead; level counts from 1 here, while
        // level_index counts from 0.
        for (int level = 1; level <= info.level_count && Alive(info.player_list).Count > 0; level++)
        {
            BSMLevelInfo level_info = dungeon.cur_level_info = new BSMLevelInfo { level_index = level - 1, player_list = info.player_list, enemy_list = info.all_enemy_list[level - 1] };
            // A fresh round counter for this level, which Turn raises through the list's last
            // entry.
            dungeon.round_num_in_level_list.Add(0);
            // Clearing the log and the turn card makes changes at the level's start log under
            // attacker 0.
            m_log = null;
            m_turn_card = null;
            // Dead players are left out but every enemy of the level is included. Each card starts
            // the level with no speed progress, and level-begin passive effects land now and reach
            // the display with the level_begin step.
            List<BSMCard> cards = Alive(level_info.player_list);
            cards.AddRange(level_info.enemy_list);
            foreach (BSMCard card in cards)
            {
                card.battle_info.current_speed_progress = 0;
                Passive(card, BSMEffectTriggerCondition.LevelBegin, dungeon.buff_display);
            }
            dungeon.calc_time += level == 1 ? GameData.GetEnterLevel1Time() : GameData.GetEnterOtherLevelTime();
            yield return Step("level_begin", "current_level", level, "level_count", info.level_count, "is_show_boss_ui", BSMUtil.IsBossLevel(level - 1, dungeon),
                "player_list", level_info.player_list, "enemy_list", level_info.enemy_list, "buff_display", TakeBuffDisplay());

            // Each turn's steps are passed through until one side has no living card.
            while (Alive(level_info.player_list).Count > 0 && Alive(level_info.enemy_list).Count > 0)
            {
                foreach (Hashtable step in Turn(NextAttacker()))
                    yield return step;
            }

            foreach (BSMCard player in level_info.player_list)
            {
                // Player buffs don't carry into the next level, and UpdateImpact resets the stat
                // impact to match.
                player.battle_info.buff_list.Clear();
                UpdateImpact(player);
            }
            // Between levels only, survivors heal a share of their max hp and their cooldowns drop
            // by a fixed amount, never below 0. All of this is logged in one entry with no
            // attacker.
            if (level < info.level_count && Alive(level_info.player_list).Count > 0)
            {
                NewLog(null, null, EnumBSMAttackType.Normal);
                foreach (BSMCard player in Alive(level_info.player_list))
                {
                    ChangeHp(player, EnumBSMDamageType.Cure, (int)(player.battle_info.hp * BSMBattleConst.HPRecoveryWhenPassLevel), EnumBSMAttackEffect.Normal);
                    foreach (BSMSkill skill in player.base_info.skill_list)
                        skill.cur_cd = Math.Max(0, skill.cur_cd - BSMBattleConst.SkillCDDecreaseWhenPassLevel);
                }
            }
            dungeon.calc_time += GameData.GetLeaveLevelTime();
            yield return Step("level_end", "buff_display", TakeBuffDisplay());
        }

        dungeon.is_win = Alive(info.player_list).Count > 0 ? 1 : 0;
        dungeon.is_end = true;
        yield return Step("dungeon_end", "is_win", dungeon.is_win == 1);
    }

    // Every living card's progress grows with its speed until one reaches the attack bar.
    private BSMCard NextAttacker()
    {
        BSMLevelInfo level_info = DungeonInfo.cur_level_info;
        List<BSMCard> cards = Alive(level_info.player_list);
        cards.AddRange(Alive(level_info.enemy_list));
        int bar = DungeonInfo.static_info.attack_bar_length;
        while (true)
        {
            BSMCard next = null;
            foreach (BSMCard card in cards)
            {
                // The card furthest past the bar acts; on a tie the first in the list wins, and
                // players come before enemies.
                if (card.battle_info.current_speed_progress >= bar && (next == null || card.battle_info.current_speed_progress > next.battle_info.current_speed_progress))
                    next = card;
            }
            if (next != null)
            {
                // Only the bar length is taken off, so the overshoot carries into the next race.
                // With bar 1000 and speeds 300 and 400, after three rises the second card at 1200
                // acts and keeps 200.
                next.battle_info.current_speed_progress -= bar;
                return next;
            }
            foreach (BSMCard card in cards)
                card.battle_info.current_speed_progress += card.battle_info.speed;
        }
    }

    private IEnumerable<Hashtable> Turn(BSMCard card)
    {
        BSMDungeonInfo dungeon = DungeonInfo;
        BSMCardBattleInfo info = card.battle_info;
        // A new round starts here with cur_target null, so the turn's first attack picks the first
        // living card of the target camp.
        BSMRoundInfo round = dungeon.cur_level_info.cur_round_info = new BSMRoundInfo { attacker = card, cur_attacker = card };
        dungeon.cur_round_num++;
        dungeon.round_num_in_level_list[dungeon.round_num_in_level_list.Count - 1]++;
        m_log = null;
        m_turn_card = card;

        // Cooldowns drop at the start of the card's own turn, before a skill is chosen.
        foreach (BSMSkill skill in card.base_info.skill_list)
        {
            if (skill.cur_cd > 0)
                skill.cur_cd--;
        }
        // The list is copied to an array because ChangeHp clears it when the card dies.
        foreach (BSMBuffBase buff in info.buff_list.ToArray())
        {
            if (buff.type == EnumBSMEffectType.Hp && !info.is_dead)
            {
                // Damage or healing over time is a per-ten-thousand rate of max hp; for example,
                // 500 on hp 4000 gives 200, and the displayed value is negative for damage.
                int value = ChangeHp(card, buff.effect.is_buff ? EnumBSMDamageType.Cure : EnumBSMDamageType.Attack, info.hp * buff.effect.effect_value / 10000, EnumBSMAttackEffect.Normal);
                BuffChange(dungeon.buff_display, card, buff.effect.effect_id, EnumBDBuffChange.Hp, buff.effect.is_buff ? value : -value);
            }
        }
        // A card killed by damage over time ends its turn here, with no attack and no buff
        // countdown.
        if (info.is_dead)
            yield break;

        if (info.round_buff_impact.is_stun)
        {
            // The skipped turn is shown under the first stun buff's effect, and the card doesn't
            // attack at all.
            BuffChange(dungeon.buff_display, card, info.buff_list.Find(buff => buff.type == EnumBSMEffectType.Stun).effect.effect_id, EnumBDBuffChange.SkipTurn);
            dungeon.calc_time += GameData.GetSkipRoundTime();
        }
        else
        {
            // The first pass is the normal attack and a second pass is a combo; the check below
            // stops after the combo, so a turn has at most two attacks.
            for (EnumBSMAttackType type = EnumBSMAttackType.Normal; ; type = EnumBSMAttackType.ComboAtk)
            {
                BSMSkill skill = null;
                bool is_manual = !dungeon.is_auto_battle && info.is_player;
                if (is_manual)
                {
                    // While waiting, each null yield lets NextStep return null until SelectSkill
                    // sets a choice or auto battle is switched on.
                    m_selected_skill = null;
                    yield return Step("select_skill", "card", card);
                    while (m_selected_skill == null && !dungeon.is_auto_battle)
                        yield return null;
                    skill = m_selected_skill;
                    // When auto battle takes over, the skill is chosen below and the attack is not
                    // recorded as manual.
                    is_manual = skill != null;
                }
                if (skill == null)
                    skill = ChooseSkill(card);
                // A card with no ready active skill ends its attacks here.
                if (skill == null)
                    break;
                BDOneCardAttack attack = Attack(card, skill, type);
                // Manual choices are recorded per round, with the skill and the target's id.
                if (is_manual)
                    dungeon.static_info.verify_info.manual_sequence_dict[dungeon.cur_round_num] = new BSMVerifyManualSequence { round = dungeon.cur_round_num, skill_id = skill.skill_id, selected_card_id = attack.target.base_info.id };
                // Each attack is its own step and carries the changes gathered since the last
                // step, including the damage over time from the start of this turn.
                yield return Step("attack", "attack", attack, "buff_display", TakeBuffDisplay());

                // A combo follows only while the card lives, both sides have living cards, and
                // Rand falls below continue_round_rate.
                if (type == EnumBSMAttackType.ComboAtk || info.is_dead || Alive(dungeon.cur_level_info.enemy_list).Count == 0 || Alive(dungeon.cur_level_info.player_list).Count == 0
                    || Rand() >= info.continue_round_rate)
                    break;
            }
        }

        // The holder's turn ends: its buffs last one turn less, but not those that landed in it.
        foreach (BSMBuffBase buff in info.buff_list.ToArray())
        {
            // Buffs added this round are skipped and Forever buffs never count down, so a buff
            // with round 2 that landed in an earlier round ends after two of its holder's turns.
            if (buff.add_round != dungeon.cur_round_num && buff.effect.duration_type != (int)EnumBSMEffectDurationType.Forever && --buff.round <= 0)
            {
                info.buff_list.Remove(buff);
                BuffChange(dungeon.buff_display, card, buff.effect.effect_id, EnumBDBuffChange.Remove);
            }
        }
        // Buffs removed above stop counting toward atk, defense and stun.
        UpdateImpact(card);
    }

    // A senior skill (index 3 or more) by the rates, else the ready skill of highest index.
    private BSMSkill ChooseSkill(BSMCard card)
    {
        // The chance is in ten-thousandths; for example, a summed rate of 3000 gives 30%.
        bool is_senior = Rand() < BSMBattleConst.SeniorSkillUseRate + card.base_info.senior_skill_use_rate;
        BSMSkill best = null;
        foreach (BSMSkill skill in card.base_info.skill_list)
        {
            // With is_senior, the last ready skill in the list wins. Otherwise it is the last
            // ready skill with an index below 3, or the first ready skill when none of those is
            // ready.
            if (IsReady(skill) && (is_senior || skill.skill_index < 3 || best == null))
                best = skill;
        }
        return best;
    }

    private static bool IsReady(BSMSkill skill)
    {
        return skill.skill_type == EnumBSMSkillType.Active && skill.cur_cd <= 0;
    }

    private BDOneCardAttack Attack(BSMCard card, BSMSkill skill, EnumBSMAttackType type)
    {
        BSMRoundInfo round = DungeonInfo.cur_level_info.cur_round_info;
        List<BSMCard> camp = Camp(card, skill.target_camp);
        BDOneCardAttack attack = new BDOneCardAttack { attacker = card, used_skill = skill, attack_type = type };
        // The single target is fixed before any segment and kept as cur_target, so a combo hits
        // the same card while it lives.
        attack.target = round.cur_target = Targets(camp, EnumBSMTargetType.Single, card, false)[0];
        round.selected_skill = round.cur_used_skill = skill;
        // Turn's decrement has already run, so with max_cd 2 the skill drops to 1 next turn and is
        // ready the turn after.
        skill.cur_cd = skill.max_cd;
        NewLog(card, skill, type);

        bool is_hit = false;
        foreach (BSMSkillSegment segment in skill.normal_skill)
        {
            BDAttackSegment bd_segment = new BDAttackSegment();
            attack.attack_segment_list.Add(bd_segment);
            BSMSkillDamage damage = segment.skill_damage;
            if (damage.damage_type != EnumBSMDamageType.NoDamage)
            {
                foreach (BSMCard target in Targets(camp, damage.target_type, card, damage.damage_type == EnumBSMDamageType.Resurgence))
                    bd_segment.one2one_attack_list.Add(Hit(card, target, skill, damage));
                // Only an attack segment counts as a hit for passive Hit effects.
                is_hit |= damage.damage_type == EnumBSMDamageType.Attack;
            }
            foreach (BSMEffect effect in segment.effect_list)
            {
                // Hit-triggered effects land after the segment's damage, so ApplyEffect skips a
                // single target that this damage killed.
                if (effect.trigger_condition == BSMEffectTriggerCondition.Hit)
                    ApplyEffect(card, skill.target_camp, effect, bd_segment.buff_display);
            }
        }
        if (is_hit)
            Passive(card, BSMEffectTriggerCondition.Hit, attack.buff_display);
        DungeonInfo.calc_time += GameData.GetCardSkillTime(card.base_info.type_id, skill.skill_id, card.battle_info.is_player);
        return attack;
    }

    // Damage infos add up by their mode: a rate of the attacker's atk or of the target's hp.
    private BDAttack1v1 Hit(BSMCard attacker, BSMCard target, BSMSkill skill, BSMSkillDamage damage)
    {
        BDAttack1v1 hit = new BDAttack1v1 { target = target, damage_type = damage.damage_type };
        double value = 0;
        foreach (BSMDamageInfo info in damage.damage_info_list)
        {
            // Hp mode uses the target's max hp, and atk mode the attacker's atk with its buff
            // rate. For example, atk 1000 with a +2000 buff gives 1200, and a factor of 15000 adds
            // 1800.
            int basis = info.damage_calculate_mode == EnumBSMDamageCalculateMode.Hp ? target.battle_info.hp : Stat(attacker.battle_info.atk, attacker.battle_info.round_buff_impact.atk);
            value += (double)basis * info.damage_factor / 10000;
        }
        // The skill-level raise applies to attack damage before Damage applies defense and the
        // rest; cures and revives take the cure raise instead.
        if (damage.damage_type == EnumBSMDamageType.Attack)
            value = Damage(attacker, target, value * (10000 + skill.levelup_damage_up) / 10000, out hit.attack_effect);
        else
            value = value * (10000 + skill.levelup_cure_up) / 10000;
        if (damage.damage_type == EnumBSMDamageType.Resurgence)
        {
            // The two dead lists run in parallel, so the same index is removed from both.
            target.battle_info.is_dead = false;
            int index = DungeonInfo.dead_list.IndexOf(target);
            DungeonInfo.dead_list.RemoveAt(index);
            DungeonInfo.dead_at_level_list.RemoveAt(index);
        }
        // A resurgence adds hp like a cure, since only Attack subtracts; a non-attack keeps
        // attack_effect Normal.
        hit.damage = ChangeHp(target, damage.damage_type, (int)value, hit.attack_effect);
        return hit;
    }

    /// <summary>
    /// The damage of one hit after defense, the random offset, critical hits and the property
    /// rules: water, fire and wind counter each other in a circle.
    /// </summary>
    private double Damage(BSMCard attacker, BSMCard target, double value, out EnumBSMAttackEffect effect)
    {
        BSMCardBattleInfo a = attacker.battle_info;
        BSMCardBattleInfo t = target.battle_info;
        int k = BSMBattleConst.DefenseFactorK;
        // Defense scales damage by k/(k+defense), so a defense equal to k halves it.
        value = value * k / (k + Stat(t.defense, t.round_buff_impact.defense));
        // Next's exclusive bound gives -10000 to 10000, a factor from 1 - DamageOffset to 1 +
        // DamageOffset.
        value *= 1 + m_random.RandRangeInt(-10000, 10001) / 10000.0 * BSMBattleConst.DamageOffset;

        bool is_counter = Counters(attacker, target);
        bool is_countered = Counters(target, attacker);
        // Countering the target raises the critical chance, and being countered lowers it.
        int critical_rate = a.critical_rate + (is_counter ? BSMBattleConst.CounterAddCriticalRate : 0) - (is_countered ? BSMBattleConst.CounteredDecreaseCriticalRate : 0);
        effect = EnumBSMAttackEffect.Normal;
        if (is_countered)
        {
            value *= 1 - BSMBattleConst.CounteredDecreaseDamage / 10000.0;
            // Only a countered attacker can miss, and a miss can't also be critical or strong.
            if (Rand() < BSMBattleConst.CounteredAddNoHitRate)
            {
                effect = EnumBSMAttackEffect.Miss;
                value *= 1 - BSMBattleConst.NoHitDecreaseDamage / 10000.0;
            }
        }
        if (effect == EnumBSMAttackEffect.Normal && Rand() < critical_rate)
        {
            effect = EnumBSMAttackEffect.Critical;
            // critical_hurt is in ten-thousandths of the damage, so 15000 gives 1.5 times.
            value = value * a.critical_hurt / 10000;
        }
        else if (effect == EnumBSMAttackEffect.Normal && is_counter && Rand() < BSMBattleConst.CounterAddStrongRate)
        {
            // A strong hit needs the attacker to counter the target and the hit not to be
            // critical.
            effect = EnumBSMAttackEffect.StrongHit;
            value *= 1 + BSMBattleConst.StrongHitIncreaseDamage / 10000.0;
        }

        // The side with the lower share of its hp takes more.
        double converge = is_counter || is_countered ? BSMBattleConst.HPPercentConvergeIgnoreProperty
            : attacker.base_info.property_id == target.base_info.property_id ? BSMBattleConst.HPPercentConvergeWhenPropertySame : 0;
        // The shares are compared by cross-multiplying in long, with no division. Target 300 of
        // 1000 against attacker 800 of 1000 gives 300000 < 800000, so the target takes more.
        if ((long)t.current_hp * a.hp < (long)a.current_hp * t.hp)
            value *= 1 + converge;
        return value;
    }

    private static bool Counters(BSMCard card, BSMCard other)
    {
        BSMCardProperty property = card.base_info.property_id;
        // property % 3 + 1 maps Water to Fire, Fire to Wind and Wind to Water, and None counters
        // nothing.
        return property != BSMCardProperty.None && (int)other.base_info.property_id == (int)property % 3 + 1;
    }

    /// <summary>
    /// Lands the effect on its targets by its rate; a debuff also by effect hit against resist
    /// (unless it ignores resist), within the debuff caps. It stacks or refreshes by its flag.
    /// A single-target effect on the camp of the attack's target lands on no one once that target is dead.
    /// </summary>
    private void ApplyEffect(BSMCard caster, EnumBSMTargetCamp camp, BSMEffect effect, BDBuffDisplay display)
    {
        BSMCard chosen = DungeonInfo.cur_level_info.cur_round_info.cur_target;
        // This applies only when the chosen target belongs to the effect's camp; otherwise a
        // single effect picks the first living card of that camp.
        if (effect.target_type == EnumBSMTargetType.Single && Camp(caster, camp).Contains(chosen) && chosen.battle_info.is_dead)
            return;
        foreach (BSMCard target in Targets(Camp(caster, camp), effect.target_type, caster, false))
        {
            BSMCardBattleInfo info = target.battle_info;
            int rate = effect.rate;
            if (!effect.is_buff)
            {
                // For debuffs only: the caster's effect hit minus the target's resist, plus or
                // minus the property counter terms.
                if (!effect.ignore_resist)
                    rate += caster.battle_info.effect_hit - info.effect_resist + (Counters(caster, target) ? BSMBattleConst.CounterAddEffectHit : 0) - (Counters(target, caster) ? BSMBattleConst.CounteredDecreaseEffectHit : 0);
                rate = Math.Min(rate, BSMBattleConst.AddDebuffMaxRate);
                // A target already holding the maximum number of debuffs can't take another.
                if (info.buff_list.FindAll(buff => !buff.effect.is_buff).Count >= BSMBattleConst.MaxOwnedDebuffNum)
                    rate = 0;
            }
            // A buff lands by its own rate alone. A failed debuff is shown as resisted, while a
            // failed buff shows nothing.
            if (Rand() >= rate)
            {
                if (!effect.is_buff)
                    BuffChange(display, target, effect.effect_id, EnumBDBuffChange.Resist);
                continue;
            }
            BSMBuffBase same = info.buff_list.Find(buff => buff.effect.effect_id == effect.effect_id);
            // An existing buff of the same effect is refreshed in place, unless the effect stacks,
            // in which case another instance is added.
            if (same == null || effect.is_accumulation)
            {
                // The buff's type comes from the first value of the effect's table row.
                same = new BSMBuffBase { type = (EnumBSMEffectType)GameData.GetSkillEffectByID(effect.effect_id).list[0] };
                info.buff_list.Add(same);
                BuffChange(display, target, effect.effect_id, EnumBDBuffChange.Add);
            }
            same.effect = effect;
            same.round = effect.round_duration;
            // add_round keeps Turn from counting this buff down in the round it landed.
            same.add_round = DungeonInfo.cur_round_num;
            UpdateImpact(target);
        }
    }

    private void Passive(BSMCard card, BSMEffectTriggerCondition trigger, BDBuffDisplay display)
    {
        foreach (BSMSkill skill in card.base_info.skill_list)
        {
            if (skill.skill_type != EnumBSMSkillType.Passive)
                continue;
            foreach (BSMSkillSegment segment in skill.passive_skill)
            {
                foreach (BSMEffect effect in segment.effect_list)
                {
                    // Each matching effect lands using the passive skill's own target camp.
                    if (effect.trigger_condition == trigger)
                        ApplyEffect(card, skill.target_camp, effect, display);
                }
            }
        }
    }

    private static void UpdateImpact(BSMCard card)
    {
        // The impact is rebuilt from scratch each time, so removed buffs drop out and debuffs
        // count negative; +2000 and -500 atk effects give 1500.
        BSMBuffImpact impact = card.battle_info.round_buff_impact = new BSMBuffImpact();
        foreach (BSMBuffBase buff in card.battle_info.buff_list)
        {
            int value = buff.effect.is_buff ? buff.effect.effect_value : -buff.effect.effect_value;
            if (buff.type == EnumBSMEffectType.Atk)
                impact.atk += value;
            else if (buff.type == EnumBSMEffectType.Defense)
                impact.defense += value;
            else if (buff.type == EnumBSMEffectType.Stun)
                impact.is_stun = true;
        }
    }

    private static int Stat(int value, int rate)
    {
        // The long math keeps large stats from overflowing; atk 1200 with 2500 gives 1500, and a
        // rate of -10000 gives 0.
        return (int)((long)value * (10000 + rate) / 10000);
    }

    /// <summary>
    /// Damage takes hp down to 0 at most, and a card at 0 dies; a cure stops at hp. Returns the
    /// change made, which goes to the log.
    /// </summary>
    private int ChangeHp(BSMCard card, EnumBSMDamageType damage_type, int value, EnumBSMAttackEffect effect)
    {
        BSMCardBattleInfo info = card.battle_info;
        // hp is clamped to the range 0 to max hp, and the return value is the actual change: a
        // card at 50 hp hit for 80 goes to 0 and returns 50.
        int hp = Mathf.Clamp(info.current_hp + (damage_type == EnumBSMDamageType.Attack ? -value : value), 0, info.hp);
        value = Math.Abs(hp - info.current_hp);
        info.current_hp = hp;
        JSONObject log = new JSONObject(JSONObject.Type.OBJECT);
        log.AddField("target", card.base_info.id);
        log.AddField("damage_type", (int)damage_type);
        log.AddField("value", value);
        log.AddField("attack_effect", (int)effect);
        log.AddField("hp", hp);
        LogList("hits").AddField(log);
        // Only the first drop to 0 kills, so a card already dead is not listed twice.
        if (hp == 0 && !info.is_dead)
        {
            BSMDungeonInfo dungeon = DungeonInfo;
            info.is_dead = true;
            info.dead_at_turn = dungeon.cur_round_num;
            // A dead card loses all its buffs, so its stun and stat impact go too.
            info.buff_list.Clear();
            UpdateImpact(card);
            dungeon.dead_list.Add(card);
            dungeon.dead_at_level_list.Add(dungeon.cur_level_info.level_index);
            dungeon.cur_level_info.cur_round_info.dead_list.Add(card);
            LogList("dead").AddField(card.base_info.id);
        }
        return value;
    }

    private void BuffChange(BDBuffDisplay display, BSMCard card, int effect_id, EnumBDBuffChange change, int value = 0)
    {
        display.Add(card, effect_id, change, value);
        JSONObject log = new JSONObject(JSONObject.Type.OBJECT);
        log.AddField("target", card.base_info.id);
        log.AddField("effect_id", effect_id);
        log.AddField("change", change.ToString());
        LogList("effects").AddField(log);
    }

    private void NewLog(BSMCard attacker, BSMSkill skill, EnumBSMAttackType type)
    {
        m_log = new JSONObject(JSONObject.Type.OBJECT);
        m_log.AddField("round", DungeonInfo.cur_round_num);
        m_log.AddField("attacker", attacker == null ? 0 : attacker.base_info.id);
        m_log.AddField("skill", skill == null ? 0 : skill.skill_id);
        m_log.AddField("attack_type", (int)type);
        foreach (string key in new[] { "hits", "effects", "dead" })
            m_log.AddField(key, new JSONObject(JSONObject.Type.ARRAY));
        // The entry joins the dungeon log now and is filled as hits, effects and deaths follow.
        DungeonInfo.jDungeonLog.AddField(m_log);
    }

    // The entry in play; changes outside an attack open one for the card whose turn it is.
    private JSONObject LogList(string key)
    {
        // m_turn_card is null outside a turn, which gives attacker 0.
        if (m_log == null)
            NewLog(m_turn_card, null, EnumBSMAttackType.Normal);
        return m_log[key];
    }

    // The attack's target or first living card for Single, every living one of the camp for All, the
    // caster for Self; dead cards instead for a resurgence.
    private List<BSMCard> Targets(List<BSMCard> camp, EnumBSMTargetType type, BSMCard caster, bool is_dead)
    {
        if (type == EnumBSMTargetType.Self)
            return new List<BSMCard> { caster };
        // A resurgence looks among dead cards, and everything else among living ones.
        List<BSMCard> list = camp.FindAll(card => card.battle_info.is_dead == is_dead);
        if (type == EnumBSMTargetType.Single && list.Count > 1)
        {
            BSMCard chosen = DungeonInfo.cur_level_info.cur_round_info.cur_target;
            // With one or no candidate the list is returned as it is; with more, the round's
            // chosen target is used if it is among them, else the first.
            return new List<BSMCard> { list.Contains(chosen) ? chosen : list[0] };
        }
        return list;
    }

    private List<BSMCard> Camp(BSMCard card, EnumBSMTargetCamp camp)
    {
        BSMLevelInfo level_info = DungeonInfo.cur_level_info;
        // The caster's player flag equals the Oneself check for its own camp, so a player
        // targeting Enemy gets the enemy list.
        return card.battle_info.is_player == (camp == EnumBSMTargetCamp.Oneself) ? level_info.player_list : level_info.enemy_list;
    }

    private static List<BSMCard> Alive(List<BSMCard> cards)
    {
        return cards.FindAll(card => !card.battle_info.is_dead);
    }

    private BDBuffDisplay TakeBuffDisplay()
    {
        BDBuffDisplay display = DungeonInfo.buff_display;
        // Handing over the gathered changes and starting fresh gives each step only what changed
        // since the previous step.
        DungeonInfo.buff_display = new BDBuffDisplay();
        return display;
    }

    private int Rand()
    {
        // Returns 0 to 9999, so Rand() < rate is a rate/10000 chance: 10000 always passes and 0
        // never does.
        return m_random.RandRangeInt(0, 10000);
    }

    private static Hashtable Step(string name, params object[] pairs)
    {
        Hashtable step = new Hashtable();
        step["step"] = name;
        // After the name, arguments come as key then value, and the display reads them by those
        // keys.
        for (int i = 0; i < pairs.Length; i += 2)
            step[pairs[i]] = pairs[i + 1];
        return step;
    }
}
