/*
 * Exercises the battle state manager directly, without the display. Each test builds simulator
 * input through the setup screen's private input builder and loads it into the manager from
 * GetInstance. It then either plays a whole simulated battle or steps through it one shown step at
 * a time. Duel gives the first player and the first enemy fixed, equal stats, so damage, cooldown
 * and buff results come out as exact numbers. Next and NextAttack advance the step stream. Tests
 * change battle constants held in GameData, and Dispose reloads it afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class BattleTests : IDisposable
{
	/// <summary>
	/// The same instance from GetInstance serves every test, so each test loads fresh input through
	/// InitDungeon or HandleBegin before it steps.
	/// </summary>
	readonly BattleStateManager bsm = BattleStateManager.GetInstance();

	public BattleTests()
	{
		TestEnv.Setup();
		GameData.Init();
		DocmData.Init();
	}

	/// <summary>
	/// Reloads GameData after the test, dropping the battle constants it changed.
	/// </summary>
	public void Dispose() { GameData.Init(); }

	// The simulator's input for these cards, made by the given setup screen or a new one.
	internal static JSONObject Input(int[] players, int[] monsters, CardBattleSimulatorEntry entry = null)
	{
		entry = entry ?? new GameObject("setup").AddComponent<CardBattleSimulatorEntry>();
		// GetInput is a non-public instance method, so it is reached by reflection. It takes the
		// player and monster id lists and returns JSON text, which is parsed here.
		var get = typeof(CardBattleSimulatorEntry).GetMethod("GetInput", BindingFlags.NonPublic | BindingFlags.Instance);
		return new JSONObject((string)get.Invoke(entry, new object[] { new List<int>(players), new List<int>(monsters) }));
	}

	// A duel with no damage offset: both have 100000 hp, 1000 defense and speed, no critical or
	// effect hit and resist; the player has 1000 atk, only the given skills, and acts first.
	BSMCard[] Duel(JSONObject input, params int[] skills)
	{
		GameData.GetBattleConst().a2 = 0;
		bsm.InitDungeon(input);
		// Only the first player and the first enemy of the first level are adjusted. Any other
		// enemy keeps its table stats unless a test sets them.
		BSMCard p = bsm.DungeonInfo.static_info.player_list[0], e = bsm.DungeonInfo.static_info.all_enemy_list[0][0];
		foreach (BSMCard card in new[] { p, e })
		{
			BSMCardBattleInfo b = card.battle_info;
			// Both hp and current_hp are set, so a card starts at full health and a cure has
			// nothing to heal unless a test lowers current_hp first.
			b.hp = b.current_hp = 100000;
			b.defense = b.speed = 1000;
			b.critical_rate = b.effect_hit = b.effect_resist = 0;
		}
		p.battle_info.atk = 1000;
		// In auto battle NextStep picks skills itself. A test that clears this flag gets a
		// select_skill step instead and must call SelectSkill.
		bsm.DungeonInfo.is_auto_battle = true;
		// Keeps only the listed skill ids in their table order; with no ids given, the card is
		// left with no skills.
		p.base_info.skill_list.RemoveAll(s => Array.IndexOf(skills, s.skill_id) < 0);
		return new[] { p, e };
	}

	Hashtable Next(string name)
	{
		Hashtable step;
		// StepShown is called after every step, including the one returned, so the manager treats
		// each step passed over as displayed.
		do { step = bsm.NextStep(); bsm.StepShown(); } while ((string)step["step"] != name);
		return step;
	}

	/// <summary>
	/// An attack step carries its BDOneCardAttack under the key "attack".
	/// </summary>
	BDOneCardAttack NextAttack() { return (BDOneCardAttack)Next("attack")["attack"]; }

	[Fact]
	public void SimulatedBattleEndsWithAWinnerAndItsLogAgreesWithHp()
	{
		// Two players against two monsters. With is_simulate set, HandleBegin plays the whole
		// battle in one call, so the dungeon is already finished when it returns.
		JSONObject input = Input(new[] { 2005, 3003 }, new[] { 4001, 1006 });
		input.SetField("is_simulate", new JSONObject(true));
		bsm.HandleBegin(input.ToString());

		BSMDungeonInfo dungeon = bsm.DungeonInfo;
		Assert.True(dungeon.is_end);
		var cards = new List<BSMCard>(dungeon.static_info.player_list);
		cards.AddRange(dungeon.static_info.all_enemy_list[0]);
		bool win = dungeon.is_win == 1;
		// Every card on the losing side is dead, and at least one card on the winning side is
		// alive.
		Assert.All(cards, c => Assert.True(c.battle_info.is_player == win || c.battle_info.is_dead));
		Assert.Contains(cards, c => c.battle_info.is_player == win && !c.battle_info.is_dead);
		foreach (BSMCard card in cards)
		{
			// The replay starts from max hp: an Attack hit subtracts its value and any other
			// damage type adds it. For example, 1000 hp with a 300 attack and a 100 cure gives
			// 800.
			int hp = card.battle_info.hp;
			foreach (JSONObject entry in dungeon.jDungeonLog.list)
			{
				// A dead card must not appear as the attacker in any log entry of a round after
				// dead_at_turn.
				Assert.False(entry["attacker"].AsInt() == card.base_info.id && card.battle_info.is_dead && card.battle_info.dead_at_turn < entry["round"].AsInt());
				foreach (JSONObject hit in entry["hits"].list)
					if (hit["target"].AsInt() == card.base_info.id)
						hp += hit["damage_type"].AsInt() == (int)EnumBSMDamageType.Attack ? -hit["value"].AsInt() : hit["value"].AsInt();
			}
			Assert.Equal(card.battle_info.current_hp, hp);
			Assert.Equal(hp == 0, card.battle_info.is_dead);
		}
		Assert.True(dungeon.calc_time > GameData.GetEnterLevel1Time());
	}

	BDAttack1v1 FirstHit(int skill, Action<BSMCard, BSMCard> setup)
	{
		// Player 1001 against monster 1002, with only the given skill.
		BSMCard[] cards = Duel(Input(new[] { 1001 }, new[] { 1002 }), skill);
		setup(cards[0], cards[1]);
		// The first one-to-one hit in the first segment of the player's opening attack.
		return NextAttack().attack_segment_list[0].one2one_attack_list[0];
	}

	[Fact]
	public void DamageFollowsDefenseCriticalAndPropertyCounterAndCureStopsAtHp()
	{
		// With atk 1000 against defense 1000, skill 786 deals 500.
		Assert.Equal(500, FirstHit(786, (p, e) => { }).damage);
		BDAttack1v1 hit = FirstHit(786, (p, e) => { p.battle_info.critical_rate = 10000; p.battle_info.critical_hurt = 15000; });
		// A critical_rate of 10000 makes the hit critical, and a critical_hurt of 15000 takes the
		// 500 to 750.
		Assert.Equal((EnumBSMAttackEffect.Critical, 750), (hit.attack_effect, hit.damage));

		GameData.GetBattleConst().a6 = 0;
		GameData.GetBattleConst().a7 = GameData.GetBattleConst().a9 = 10000;
		// With these constants, water against fire is a strong hit of 650, and fire against water
		// is a miss that still deals 212.
		hit = FirstHit(786, (p, e) => { p.base_info.property_id = BSMCardProperty.Water; e.base_info.property_id = BSMCardProperty.Fire; });
		Assert.Equal((EnumBSMAttackEffect.StrongHit, 650), (hit.attack_effect, hit.damage));
		hit = FirstHit(786, (p, e) => { p.base_info.property_id = BSMCardProperty.Fire; e.base_info.property_id = BSMCardProperty.Water; });
		Assert.Equal((EnumBSMAttackEffect.Miss, 212), (hit.attack_effect, hit.damage));

		// Skill 102 cures. With the target 10 below max, the cure is 10 and hp ends exactly at
		// max, not above it.
		hit = FirstHit(102, (p, e) => p.battle_info.current_hp -= 10);
		Assert.Equal((EnumBSMDamageType.Cure, 10), (hit.damage_type, hit.damage));
		Assert.Equal(100000, hit.target.battle_info.current_hp);
	}

	[Fact]
	public void CoolingSkillWaitsAndStunSkipsATurnShownBeforeTheAttackThatKillsTheCard()
	{
		// Player 1002 keeps skills 786 and 101; only the player's attacks are recorded.
		BSMCard[] cards = Duel(Input(new[] { 1002 }, new[] { 1001 }), 786, 101);
		var used = new List<int>();
		while (used.Count < 4)
		{
			BDOneCardAttack attack = NextAttack();
			if (attack.attacker == cards[0])
				used.Add(attack.used_skill.skill_id);
		}
		// 101 is used first, then 786 on the next two player turns while 101 cools, then 101
		// again.
		Assert.Equal(new[] { 101, 786, 786, 101 }, used);

		GameData.GetBattleConst().a13 = 10000;
		cards = Duel(Input(new[] { 1002 }, new[] { 1001 }), 786, 104);
		// With a13, senior_skill_use_rate and effect_hit all at 10000, skill 104 is chosen first
		// and its effect lands on the monster.
		cards[0].base_info.senior_skill_use_rate = cards[0].battle_info.effect_hit = 10000;
		Assert.Equal(104, NextAttack().used_skill.skill_id);
		cards[1].battle_info.current_hp = 1;
		// The monster's turn is skipped, so the next attack is the player's 786, which kills it at
		// 1 hp. The step itself shows the monster's SkipTurn, and the attack's own buff list holds
		// nothing for the monster.
		Hashtable step = Next("attack");
		BDOneCardAttack next = (BDOneCardAttack)step["attack"];
		Assert.Equal((cards[0], 786, true), (next.attacker, next.used_skill.skill_id, cards[1].battle_info.is_dead));
		Assert.Contains(((BDBuffDisplay)step["buff_display"]).item_list, i => i.card == cards[1] && i.change == EnumBDBuffChange.SkipTurn);
		Assert.DoesNotContain(next.buff_display.item_list, i => i.card == cards[1]);
	}

	[Fact]
	public void ARefreshedBuffIsAddedOnce()
	{
		BSMCard[] cards = Duel(Input(new[] { 2004 }, new[] { 1001 }), 107);
		// A zero max cooldown lets skill 107 be used on every player turn.
		cards[0].base_info.skill_list[0].max_cd = 0;
		var items = new List<BDBuffDisplay.Item>();
		for (int used = 0; used < 2; )
		{
			BDOneCardAttack attack = NextAttack();
			if (attack.attacker != cards[0])
				continue;
			items.AddRange(attack.attack_segment_list[0].buff_display.item_list);
			used++;
		}
		// Two uses leave one buff with effect 5 on the player and a single Add item, so the second
		// use refreshes the buff rather than stacking it.
		Assert.Single(cards[0].battle_info.buff_list, b => b.effect.effect_id == 5);
		Assert.Single(items, i => i.change == EnumBDBuffChange.Add);
	}

	[Fact]
	public void ASingleTargetEffectFollowsTheAttacksTargetAndLandsOnNoOneOnceItIsDead()
	{
		GameData.GetBattleConst().a13 = 10000;
		// Two monsters 1001. With a13 and effect_hit at 10000, the effect of skill 104 would land
		// on a live target.
		BSMCard[] cards = Duel(Input(new[] { 1002 }, new[] { 1001, 1001 }), 104);
		cards[0].battle_info.effect_hit = 10000;
		cards[1].battle_info.current_hp = 1;
		BDOneCardAttack attack = NextAttack();
		Assert.Equal((cards[1], true), (attack.target, cards[1].battle_info.is_dead));
		// The first monster has 1 hp and dies to the hit, so the effect that follows it shows no
		// buff change for any card.
		Assert.Empty(attack.attack_segment_list[0].buff_display.item_list);
	}

	[Fact]
	public void PassingALevelRecoversHpAndCutsCooldowns()
	{
		JSONObject input = Input(new[] { 1002 }, new[] { 1001, 1001 });
		JSONObject enemies = input["players_enemies"]["enemies"];
		// The two monsters are split into two levels: a new enemy array is appended, the second
		// monster is copied into it and removed from the first, and level_count is set to 2.
		enemies.AddField(new JSONObject(JSONObject.Type.ARRAY));
		enemies[1].AddField(enemies[0].list[1]);
		enemies[0].list.RemoveAt(1);
		input.SetField("level_count", new JSONObject(2));
		BSMCard[] cards = Duel(input, 786, 101);
		// cards[1] is the only monster of level one; at 1 hp it dies to the opening 101, which
		// ends the level.
		cards[1].battle_info.current_hp = 1;
		cards[0].battle_info.current_hp = 50000;

		Assert.Equal(101, NextAttack().used_skill.skill_id);
		Next("level_end");
		// Passing the level takes the player from 50000 to 70000 hp and leaves the second
		// remaining skill's cooldown at 2.
		Assert.Equal(70000, cards[0].battle_info.current_hp);
		Assert.Equal(2, cards[0].base_info.skill_list[1].cur_cd);
		Assert.Equal(2, (int)Next("level_begin")["current_level"]);
	}

	[Fact]
	public void ManualModeWaitsForTheChosenSkillAndUsesIt()
	{
		BSMCard[] cards = Duel(Input(new[] { 1002 }, new[] { 1001 }), 786, 101);
		// Cleared after Duel, so the manager stops at select_skill for the player's card.
		bsm.DungeonInfo.is_auto_battle = false;
		Assert.Same(cards[0], Next("select_skill")["card"]);
		// While the choice is pending, NextStep returns null instead of advancing.
		Assert.Null(bsm.NextStep());
		bsm.SelectSkill(786);
		Assert.Equal(786, NextAttack().used_skill.skill_id);
		// The manual choice is recorded for verification under key 1.
		Assert.Equal(786, bsm.DungeonInfo.static_info.verify_info.manual_sequence_dict[1].skill_id);
	}
}
