/*
 * Checks table loading: cards and skills built from game data, skill display entries from the JSON
 * config and from spreadsheet workbooks, floor and scenario configs, and the JSON reader. The
 * constructor clears the static simulator flags and reloads the tables, so each test starts from
 * the same data. Tests that need other files write them into a fresh directory from TestEnv.Setup.
 * They then point the data or streaming-assets path at it before loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Xunit;

public class DataTests
{
	public DataTests()
	{
		TestEnv.Setup();
		BattleDisplayManager.IS_SIMULATOR = false;
		BattleDisplayManager.IS_SKILL_NO_CD = false;
		GameData.Init();
		DocmData.Init();
	}

	[Fact]
	public void CardIsBuiltFromTablesWithItsSkills()
	{
		// Card 2005 built with arguments 5 and 3 is water, awakened and has 6468 hp; card 2004
		// with the same arguments is not awakened.
		BSMCardBaseInfo card = BSMCardModel.CreateCard(2005, 5, 3).base_info;
		Assert.Equal("Tide Lancer", card.card_name);
		Assert.Equal(BSMCardProperty.Water, card.property_id);
		Assert.True(card.is_awaken);
		Assert.Equal(6468, card.hp);
		Assert.False(BSMCardModel.CreateCard(2004, 5, 3).base_info.is_awaken);

		// Skill id mapped to level; the list comes back ordered by skill_index 1, 2, 3.
		var skills = BSMCardSkillModel.GetSkillListByIdLevelDic(new Dictionary<int, int> { { 101, 3 }, { 103, 2 }, { 106, 1 } });
		Assert.Equal(new[] { 1, 2, 3 }, skills.ConvertAll(s => s.skill_index));
		Assert.Equal(2, skills[0].max_cd);
		Assert.Equal(500, skills[0].levelup_damage_up);
		// Skill 103 at level 2 has three normal parts with 1, 1 and 2 effects, and its first
		// effect accumulates.
		Assert.Equal(3, skills[1].normal_skill.Count);
		Assert.Equal(new[] { 1, 1, 2 }, skills[1].normal_skill.ConvertAll(s => s.effect_list.Count));
		Assert.True(skills[1].normal_skill[0].effect_list[0].is_accumulation);
		Assert.Equal(EnumBSMSkillType.Passive, skills[2].skill_type);
		Assert.Equal(BSMEffectTriggerCondition.LevelBegin, skills[2].passive_skill[0].effect_list[0].trigger_condition);
		// An unknown card id gives null, but an unknown skill id gives a placeholder that carries
		// the id in its name.
		Assert.Null(BSMCardModel.GetCardBaseInfoById(9999, 1, 1));
		BSMSkill unknown = BSMCardSkillModel.GetSkillByIdLevel(9999, 1);
		Assert.Equal(9999, unknown.skill_id);
		Assert.Equal("技能 9999", unknown.skill_name);
	}

	[Fact]
	public void SkillShowPrefersAwakenedKeyAndRoundTripsThroughJson()
	{
		SkillShow show;
		// For skill 103 the awakened flag picks a different entry, with cast effect E_thunder
		// instead of E_cast.
		Assert.True(CardBattleConfigData.TryGetSkillShowById(103, true, out show));
		Assert.Equal("E_thunder", show.cast_effect.fileName);
		Assert.True(CardBattleConfigData.TryGetSkillShowById(103, false, out show));
		Assert.Equal("E_cast", show.cast_effect.fileName);
		Assert.True(CardBattleConfigData.TryGetSkillShowById(101, true, out show));
		Assert.Equal(BulletMoveDest.ENEMY_CAMP_CENTER, show.bulletList[0][0].bullet.move_dest);

		SkillShow copy;
		// Writing the entry out as JSON and parsing it back gives the same text.
		Assert.True(BaseDataUtil.TryParse(new JSONObject(show.ToString()), out copy));
		Assert.Equal(show.ToString(), copy.ToString());
		Assert.False(CardBattleConfigData.TryGetSkillShowById(999, false, out show));
	}

	[Fact]
	public void FloorConfigAndScenarioListLoad()
	{
		// Floor 110 has two levels, and only the second names a boss entrance camera.
		var levels = DungeonConfigModel.GetFloorConfigById(110);
		Assert.Equal(2, levels.Count);
		Assert.Equal(5, levels[0].self_position[4].list.Count);
		Assert.Equal(3f, levels[0].enemy_position[0].list[0].z);
		Assert.Equal("Camera_boss", levels[1].boss_enter_camera);
		Assert.Null(levels[0].boss_enter_camera);
		// Scenario list 2 holds SL1 twice, and list 7 holds one entry.
		Assert.Equal(new List<string> { "SL1", "SL1" }, CardBattleConfigData.GetFloorScenario(2));
		Assert.Single(CardBattleConfigData.GetFloorScenario(7));
	}

	[Fact]
	public void SpreadsheetsGiveBulletsAndHitsAndKeepFirstOfRepeatedId()
	{
		Assert.DoesNotContain("Error", TestEnv.Log(SkillShowExcel.LoadExcel));

		SkillShow show;
		// From the spreadsheet, skill 104 has a returning bullet with a return time of 0.5 and
		// effect E_thunder, and damage intervals of 0.1 and 0.2.
		Assert.True(SkillShowExcel.TryGetSkillShowById(104, false, out show));
		Assert.True(show.bulletList[0][0].bullet.is_return);
		Assert.Equal(0.5f, show.bulletList[0][0].bullet.return_time);
		Assert.Equal("E_thunder", show.bulletList[0][0].bullet.effect.fileName);
		Assert.Equal(new List<float> { 0.1f, 0.2f }, show.play_attack_effect_info_list[0].attack_effect_info.damage_interval_list);
		Assert.True(SkillShowExcel.TryGetSkillShowById(103, true, out show));
		Assert.Equal("E_thunder", show.cast_effect.fileName);

		// Level 2's second entry uses camp position enemy_B, whose fourth list holds four points.
		DungeonConfigExcelData.Init();
		Assert.Equal("enemy_B", DungeonConfigExcelData.GetGameFloorLevelConfigById(2)[1].enemy_position);
		Assert.Equal(4, DungeonConfigExcelData.GetGameCampPositionById("enemy_B")[3].list.Count);
		// The loads closed their files: nothing holds them open.
		string shipped = Path.Combine(UnityEngine.Application.dataPath, "Warrior/WarriorExcelConfig");
		// FileShare.None makes the open throw if any handle on the file is still open.
		foreach (string name in new[] { "skill.xlsx", "skill_v3.xlsx", "dungeon_config.xlsx" })
			new FileStream(Path.Combine(shipped, name), FileMode.Open, FileAccess.Read, FileShare.None).Dispose();

		// A second workbook whose row 103A is renamed 786, an id that the first one holds too, and
		// keeps its distance but loses its destination.
		string dir = TestEnv.Setup();
		string excel = Directory.CreateDirectory(Path.Combine(dir, "Warrior/WarriorExcelConfig")).FullName;
		File.Copy(Path.Combine(shipped, "skill.xlsx"), Path.Combine(excel, "skill.xlsx"));
		File.Copy(Path.Combine(shipped, "skill_v3.xlsx"), Path.Combine(excel, "skill_v3.xlsx"));
		// Update mode lets entries of the copied workbook be replaced: a shared string is renamed,
		// and cell B2 of the first sheet is removed.
		using (var zip = ZipFile.Open(Path.Combine(excel, "skill_v3.xlsx"), ZipArchiveMode.Update))
			foreach (var (name, from, to) in new[] { ("xl/sharedStrings.xml", "<t>103A</t>", "<t>786</t>"), ("xl/worksheets/sheet1.xml", "<c r=\"B2\" t=\"s\"><v>16</v></c>", "") })
			{
				var entry = zip.GetEntry(name);
				string text;
				using (var reader = new StreamReader(entry.Open())) text = reader.ReadToEnd();
				// Deleting and re-creating the entry writes the edited text as its whole content,
				// with nothing left over from the old bytes.
				entry.Delete();
				using (var writer = new StreamWriter(zip.CreateEntry(name).Open())) writer.Write(text.Replace(from, to));
			}
		// LoadExcel now reads the edited copies. The repeated id 786 shows in its log, and the 786
		// entry found afterwards has a play time of 0.3 and no bullet list.
		UnityEngine.Application.dataPath = dir;
		Assert.Contains("786", TestEnv.Log(SkillShowExcel.LoadExcel));
		Assert.True(SkillShowExcel.TryGetSkillShowById(786, false, out show));
		Assert.Equal(0.3f, show.play_attack_effect_info_list[0].play_time);
		Assert.Null(show.bulletList);
	}

	[Fact]
	public void InvalidJsonTableFailsToLoad()
	{
		string dir = TestEnv.Setup();
		File.WriteAllText(Path.Combine(dir, "op_skill_show.json"), "{\"786\": {");
		File.WriteAllText(Path.Combine(dir, "op_default_skill_effect.json"), "[1]");
		UnityEngine.Application.streamingAssetsPath = dir;
		// A truncated JSON object fails to load.
		Assert.False(new CardBattleConfigBaseData().InitBaseData("op_skill_show"));
		// op_general_effect has no file in this folder, so it fails too.
		Assert.False(new CardBattleConfigBaseData().InitBaseData("op_general_effect"));
		// A table that is not of its shape releases its one item's bytes: a retry finds none.
		Assert.False(new CardBattleConfigBaseData().InitBaseData("op_default_skill_effect"));
		Assert.Contains("bytes no exist", TestEnv.Log(() => new CardBattleConfigBaseData().InitBaseData("op_default_skill_effect")));
	}

	[Fact]
	public void JsonReadsKeysIndexesAndText()
	{
		var json = new JSONObject("{\"a\":[1,2.5,true],\"s\":\"x\\\"y\",\"n\":null}");
		// Keys keep the order they have in the text.
		Assert.Equal(new List<string> { "a", "s", "n" }, json.keys);
		Assert.Equal(2.5f, json["a"][1].AsFloat());
		Assert.True(json["a"][2].AsBool());
		// A missing key or index compares equal to null, JSON null is detected by IsNull, and
		// AsFloat on a missing key gives 0.
		Assert.True(json["missing"] == null && json["a"][9] == null && json["n"].IsNull() && json["missing"].AsFloat() == 0);
		Assert.Equal("x\"y", json["s"].str);
		// SetField replaces the value in place, so the key order stays the same and 5 stands where
		// the string was.
		json.SetField("s", new JSONObject(5L));
		Assert.Equal("{\"a\":[1,2.5,true],\"s\":5,\"n\":null}", json.ToString());
		// The pretty-printed form parses back to the same compact text.
		Assert.Equal(json.ToString(), new JSONObject(json.ToString(true)).ToString());
		// Text that is not JSON is kept whole as a string value.
		Assert.Equal("http://host/x", new JSONObject("http://host/x").str);
	}
}
