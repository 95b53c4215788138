/*
 * Builds a cache of skill display data from SkillExcelData and answers lookups from it. LoadExcel
 * must run first: it clears both caches, calls SkillExcelData.Init, converts each GameSkillShow
 * into a SkillShow by resolving bullet, effect and attack effect info ids into objects, and takes
 * the general effect dictionary as returned. TryGetSkillShowById and GetGeneralEffectById then
 * read only the cached dictionaries.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillShowExcel
{
	/// <summary>
	/// Keyed by skill id text; an awakened variant is stored under the id followed by "A".
	/// </summary>
	private static Dictionary<string, SkillShow> skill_show_dict = new Dictionary<string, SkillShow>();
	private static Dictionary<int, EffectInfo> general_effect_dict = new Dictionary<int, EffectInfo>();

	public static void LoadExcel()
	{
		// Clearing first lets LoadExcel run again without Add throwing on keys already present.
		skill_show_dict.Clear();
		general_effect_dict.Clear();

		SkillExcelData.Init();

		var game_skill_show_dict = SkillExcelData.GetSkillShowDict();
		foreach (var data in game_skill_show_dict)
		{
			var skill_show = ParseGameSkillShowToSkillShow(data.Value);
			skill_show_dict.Add(data.Key, skill_show);
		}

		// The field now refers to the dictionary object this call returns instead of the one
		// cleared above.
		general_effect_dict = SkillExcelData.GetGeneralEffectDict();
	}

	public static bool TryGetSkillShowById(int id, bool is_awaken, out SkillShow skill_show)
	{
		// The out value must be set on every path, so a miss hands back an empty SkillShow rather
		// than null.
		skill_show = new SkillShow();

		// For id 1001 with is_awaken true, "1001A" is tried first and "1001" second; with
		// is_awaken false both checks use "1001".
		string skill_id = id.ToString() + (is_awaken ? "A" : string.Empty);
		if (skill_show_dict.ContainsKey(skill_id))
		{
			skill_show = skill_show_dict[skill_id];
			return true;
		}

		skill_id = id.ToString();
		if (skill_show_dict.ContainsKey(skill_id))
		{
			skill_show = skill_show_dict[skill_id];
			return true;
		}
		return false;
	}

	public static EffectInfo GetGeneralEffectById(int id)
	{
		if (general_effect_dict.ContainsKey(id))
		{
			return general_effect_dict[id];
		}

		// Callers get null for an unknown id and must check for it.
		return null;
	}

	private static SkillShow ParseGameSkillShowToSkillShow(GameSkillShow game_skill_show)
	{
		SkillShow skill_show = new SkillShow();

		skill_show.skillId = game_skill_show.skillId;
		skill_show.move = game_skill_show.move;

		// A null bulletList leaves the SkillShow's bulletList as constructed; otherwise the outer
		// and inner list order is kept.
		if (game_skill_show.bulletList != null)
		{
			var bullet_list = new List<List<ShootBulletInfo>>();
			for (int i = 0; i < game_skill_show.bulletList.Count; ++i)
			{
				var game_bullet_info_list = game_skill_show.bulletList[i];
				var bullet_info_list = new List<ShootBulletInfo>();
				for (int j = 0; j < game_bullet_info_list.Count; ++j)
				{
					var game_bullet_info = game_bullet_info_list[j];
					var bullet_info = new ShootBulletInfo();
					bullet_info.shootTime = game_bullet_info.shootTime;
					// An unknown bullet id gives a null bullet, but the entry and its shoot time
					// are still added.
					bullet_info.bullet = GetBulletById(game_bullet_info.bulletId);
					bullet_info_list.Add(bullet_info);
				}
				bullet_list.Add(bullet_info_list);
			}
			skill_show.bulletList = bullet_list;
		}

		skill_show.cast_effect = SkillExcelData.GetSkillEffectById(game_skill_show.cast_effect_id);
		skill_show.move_effect = SkillExcelData.GetSkillEffectById(game_skill_show.move_effect_id);
		skill_show.attack_effect = SkillExcelData.GetSkillEffectById(game_skill_show.attack_effect_id);

		if (game_skill_show.play_attack_effect_info_list != null)
		{
			var info_list = new List<PlayAttackEffectInfo>();
			for (int i = 0; i < game_skill_show.play_attack_effect_info_list.Count; ++i)
			{
				var game_info = game_skill_show.play_attack_effect_info_list[i];
				var info = new PlayAttackEffectInfo();
				info.play_time = game_info.play_time;
				var game_attack_info = SkillExcelData.GetAttackEffectInfoById(game_info.attack_effect_info_id);
				info.attack_effect_info = ParseGameAttackEffectInfoToAttackInfo(game_attack_info);
				info_list.Add(info);
			}
			skill_show.play_attack_effect_info_list = info_list;
		}

		skill_show.cast_sound_effect = game_skill_show.cast_sound_effect;
		skill_show.feature_camera = game_skill_show.feature_camera;
		skill_show.feature_camera_time = game_skill_show.feature_camera_time;
		skill_show.close_action_complete_delay = game_skill_show.close_action_complete_delay;
		skill_show.before_play_skill_delay = game_skill_show.before_play_skill_delay;
		skill_show.is_focus = game_skill_show.is_focus;

		return skill_show;
	}

	private static AttackEffectInfo ParseGameAttackEffectInfoToAttackInfo(GameAttackInfo game_attack_info)
	{
		var attack_effect_info = new AttackEffectInfo();
		attack_effect_info.id = game_attack_info.id;
		attack_effect_info.aoe_time_interval = game_attack_info.aoe_time_interval;
		attack_effect_info.effect = SkillExcelData.GetSkillEffectById(game_attack_info.effect_id);
		attack_effect_info.target = game_attack_info.target;
		attack_effect_info.damage_interval_list = game_attack_info.damage_interval_list;
		return attack_effect_info;
	}

	private static Bullet GetBulletById(int id)
	{
		// Looked up once per bullet entry, and each match builds a new Bullet, so entries with the
		// same id get separate objects.
		var bullet_dict = SkillExcelData.GetBulletDict();
		if (bullet_dict.ContainsKey(id))
		{
			return ParseGameBulletToBullet(bullet_dict[id]);
		}
		return null;
	}

	private static Bullet ParseGameBulletToBullet(GameBullet game_bullet)
	{
		var bullet = new Bullet();
		bullet.id = game_bullet.id;
		bullet.effect = SkillExcelData.GetSkillEffectById(game_bullet.effect_id);
		bullet.move_dest = game_bullet.move_dest;
		bullet.is_return = game_bullet.is_return;
		bullet.return_time = game_bullet.return_time;
		return bullet;
	}
}
