/*
 * Coroutine run at the start of each level. It switches to pass-level time scale, records the
 * level in battleGlobalData and tells Lua, then destroys the previous enemies and builds the new
 * summoners. On the first level the players walk in; on later levels it swaps the scene and plays
 * either the boss camera or a camera shake. After the enemies appear it refreshes the UI, boss
 * skills and buffs. It then waits in Pause before restoring battle time scale. Scene and model
 * caches are trimmed by looking ahead over the levels still to come.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using DG.Tweening;

public class BDLevelBeginHandler : BDHandler
{
	public override IEnumerator HandleAction (Hashtable param)
	{
		yield return base.HandleAction (param);
		// This flag spans the whole entrance and is cleared only after Pause returns at the end.
		this.battleGlobalData.is_in_pass_level = true;
		BattleDisplayManager.instance.SetTimeScale (battleGlobalData.static_info.pass_level_time_scale);

		// 参数解析
		int current_level = (int)param ["current_level"];
		// current_level is 1-based and everything indexed below uses the 0-based value; for
		// example, level 3 reads level_config_list[2].
		int current_level_index = current_level - 1;

		int level_count = (int)param ["level_count"];
		bool is_show_boss_ui = (bool)param ["is_show_boss_ui"];
		List<BSMCard> player_list = (List<BSMCard>)param ["player_list"];
		List<BSMCard> enemy_list = (List<BSMCard>)param ["enemy_list"];
		BDBuffDisplay buff_display = (BDBuffDisplay)param ["buff_display"];

		// 改变bgm
		if (current_level == level_count && BSMUtil.IsBossLevel (current_level_index, BattleStateManager.GetInstance ().DungeonInfo)) {
			SoundManager.PlayBG (Enum_Music.BGM_Battle_Boss.ToString (), 1f);
		}

		battleGlobalData.current_level_index = current_level_index;
		battleGlobalData.level_count = level_count;
		battleGlobalData.is_show_boss_ui = is_show_boss_ui;
		// An index past the configured list falls back to the first config; for example, with 5
		// configs, index 6 uses config 0.
		if (current_level_index > battleGlobalData.static_info.level_config_list.Count - 1) {
			battleGlobalData.current_level_config = battleGlobalData.static_info.level_config_list [0];
		} else {
			battleGlobalData.current_level_config = battleGlobalData.static_info.level_config_list [current_level_index];
		}
		NotifyLuaCurrentLevel (current_level, level_count);
		// This must follow the config assignment, since the positions, scales and brightness of
		// the new characters are read from current_level_config.
		LoadScene (current_level_index, player_list, enemy_list);
			
		BattleCamAnimatorCtl cam_ani_ctl = BattleSceneUtil.GetBattleCamAnimatorCtl ();
		// Boss出场动画(只有二级以上boss才有动画)
		bool is_play_boss_enter_animation = false;
		// The boss entrance plays only once per floor, only from the second level on, only when
		// the level has a camera and its asset is already downloaded.
		if (current_level_index > 0 && !battleGlobalData.static_info.have_seen_boss
		    && battleGlobalData.current_level_config.boss_enter_camera != null
		    && BattleSceneUtil.IsEffectAssetDownloaded (battleGlobalData.current_level_config.boss_enter_camera)) {
			is_play_boss_enter_animation = true;
		}
		if (current_level_index == 0) {
			// Players are pushed 10 units back and walk in over 1 s; the 1.4 s wait covers that
			// walk.
			PutPlayerAtStartPosition (10);
			battleUICtl.HideAllInfoContainer ();
			PlayersEnter (1, 10);
			yield return new WaitForSeconds (1.4f);
		} else {
			if (!is_play_boss_enter_animation) {
				BSMDungeonInfo dungeon_info = BattleStateManager.GetInstance ().DungeonInfo;
				BattleSceneUtil.ShowLevelIntroduce (dungeon_info.static_info.dungeon_type,
				                                    battleGlobalData.static_info.dungeon_id,
				                                    battleGlobalData.static_info.floor_id,
				                                    dungeon_info.static_info.monster_nest_type,
				                                    dungeon_info.static_info.monster_nest_lv,
				                                    current_level,
				                                    level_count);
			}

			// 换关卡
			GameObject scene = BattleSceneUtil.GetSceneRoot ().Find ("scene_root").GetChild (0).gameObject;
			SimpleObjectPool object_pool = SimpleObjectPool.instance;
			object_pool.AddToPool (scene);
			UnloadUnusedScene (scene);
			List<string> scenarios = battleGlobalData.static_info.scenario_name_list;
			// Same fallback as the level config: a level without its own scenario reuses the first
			// one.
			if (current_level_index < scenarios.Count) {
				scene = object_pool.AcquireFromPool (scenarios [current_level_index]);
			} else {
				scene = object_pool.AcquireFromPool (scenarios [0]);
			}
			BattleSceneUtil.AddChild (BattleSceneUtil.GetSceneRoot ().Find ("scene_root").gameObject, scene);
			if (is_play_boss_enter_animation) {
				is_play_boss_enter_animation = true;
				BattleSceneUtil.SaveHaveSeenBossFloor (battleGlobalData.static_info.floor_id);
				// boss动画
				yield return PlayBossEnterAnimation ();
			} else {
				// 移动出场动画
				PlayersEnter (0.6f, 6f);
				// 镜头震动
				yield return cam_ani_ctl.CoroutinePlay (battleGlobalData.current_level_config.animator_enter_camera_name);
			}
		}

		BattleSceneUtil.ShowCardBattleMain ();

		// 怪物出现，否则会有3个同时出现的情况
		if (!is_play_boss_enter_animation) {
			// In the boss path, enemies turn opaque inside PlayBossEnterAnimation instead.
			yield return EnemeyAppear ();
		}
			
		if (!BattleStateManager.GetInstance ().DungeonInfo.static_info.is_newhand) {
			battleUICtl.ShowAllInfoContainer (is_show_boss_ui);
		}
		battleUICtl.UpdateCharacterAttackSpeedProgress (battleGlobalData.playerList, battleGlobalData.enemyList, false);
		// HP bars tween only after the first level, where there is an earlier value to tween from.
		bool blood_progress_bar_need_tween = current_level_index > 0;
		BattleSceneUtil.UpdateAllCardHP (battleGlobalData.playerList, battleGlobalData.enemyList, blood_progress_bar_need_tween);
		// One frame passes before the status bars are sorted by their x position.
		yield return null;
		SetStatusBarDepth ();

		// boss技能
		if (is_show_boss_ui) {		
			// Takes the first enemy flagged is_boss; if none is flagged, no boss skill UI is set.
			BSMCard boss = null;
			for (int i = 0, length = battleGlobalData.enemyList.Count; i < length; i++) {
				BSMCard enemy_card = battleGlobalData.enemyList [i].battleCharacterInfo;
				if (enemy_card.battle_info.is_boss) {
					boss = enemy_card;
					break;
				}
			}		

			if (boss != null) {
				BattleSceneUtil.SetSkillUI (BattleSceneUtil.GetBossOrMinionSkillInfoJSONObject (boss, BDSkillGroupType.Boss, null, 0), BDSkillGroupType.Boss);
			}
		}

		// 需要显示buff
		BattleSceneUtil.HandleBuffDisplay (buff_display, battleGlobalData, false);

		// Blocks until Resume is called, and also NewHandResume in the newhand case; the simulator
		// skips the wait.
		yield return Pause ();
		this.battleGlobalData.is_in_pass_level = false;
		BattleDisplayManager.instance.SetTimeScale (battleGlobalData.static_info.battle_time_scale);
	}

	#region other function
	/// <summary>
	/// Sends the 1-based level and the level count as a JSON object to action_set_cur_level of the
	/// Lua card battle main view.
	/// </summary>
	private void NotifyLuaCurrentLevel (int cur_level, int level_count)
	{
		JSONObject json_data = new JSONObject (JSONObject.Type.OBJECT);
		json_data.AddField ("cur_level", cur_level);
		json_data.AddField ("level_count", level_count);
		MsgManager.BroadcastToLua (MsgHelper.Action (WarriorBattleSceneConst.CARD_BATTLE_MAIN, "action_set_cur_level"), json_data.ToString ());
	}

	/// <summary>
	/// Destroys every current enemy, looping backwards so RemoveAt never shifts an unvisited item,
	/// and records each model id and object name. Only after enemyList is empty does it release
	/// models that later levels do not need, then create the new characters.
	/// </summary>
	private void LoadScene (int levelId, List<BSMCard> playerList, List<BSMCard> enemyList)
	{
		// 卸载和销毁怪物
		List<KeyValuePair<int, string>> enemy_model_info_list = new List<KeyValuePair<int, string>> ();
		for (int i = battleGlobalData.enemyList.Count - 1; i >= 0; i--) {
			Summoner enemy_summoner = battleGlobalData.enemyList [i];
			int model_id = enemy_summoner.battleCharacterInfo.base_info.model_id;
			string name = enemy_summoner.gameObject.name;
			enemy_model_info_list.Add (new KeyValuePair<int, string> (model_id, name));

			Object.DestroyImmediate (enemy_summoner.gameObject);
			battleGlobalData.enemyList.RemoveAt (i);
		}
		for (int i = 0, length = enemy_model_info_list.Count; i < length; i++) {
			UnloadUnusedCharactor (enemy_model_info_list [i].Key, enemy_model_info_list [i].Value);
		}

		// 创建人物
		LoadCharacters (levelId, playerList, enemyList);
	}

	/// <summary>
	/// Players are created only while playerList is empty, so they carry over between levels.
	/// Enemies are rebuilt every level, start transparent and are scaled before positions and
	/// brightness are applied.
	/// </summary>
	private void LoadCharacters (int levelId, List<BSMCard> playerList, List<BSMCard> enemyList)
	{
		// 第一关使用策划配置的模型，无论当前战斗角色皮肤如何
		if (battleGlobalData.playerList.Count == 0) {
			int index = 0;
			foreach (BSMCard battleCharacterInfo in playerList) {			
				Summoner summoner_tempt = CreateCharacter (battleCharacterInfo, index);
				battleGlobalData.playerList.Add (summoner_tempt);
				// VCR mode uses each card's own scale; otherwise the level's player_model_scale
				// applies.
				ScaleCardModel (battleGlobalData.static_info.is_vcr ? battleCharacterInfo.base_info.scale : battleGlobalData.current_level_config.player_model_scale, summoner_tempt.transform);
				index++;
			}
		}
		
		int enemy_index = 0;
		foreach (BSMCard battleCharacterInfo in enemyList) {		
			Summoner enemy_summoner = CreateCharacter (battleCharacterInfo, enemy_index);
			enemy_summoner.SetTransparency (Summoner.SummonerTranparency.Transparent, true);
			battleGlobalData.enemyList.Add (enemy_summoner);

			// A positive enemy_model_scale overwrites the card's stored scale, so later reads of
			// base_info.scale see it too.
			if (battleGlobalData.current_level_config.enemy_model_scale > 0) {
				battleCharacterInfo.base_info.scale = battleGlobalData.current_level_config.enemy_model_scale;
			}
				
			float scale = battleCharacterInfo.base_info.scale;
			ScaleCardModel (scale, enemy_summoner.transform);
			enemy_index++;
		}

		// Both lists must be complete first, because the slot layout is chosen by the member count
		// of each side.
		SetAllCardBattlePosition ();
		SetCardBrightness ();
	}

	/// <summary>
	/// Besides the uniform root scale, each particle system's own localScale is multiplied by the
	/// same factor; for example, 1.5 turns (1,1,1) into (1.5,1.5,1.5).
	/// </summary>
	private void ScaleCardModel (float scale, Transform card_trans)
	{
		card_trans.localScale = new Vector3 (scale, scale, scale);
		ParticleSystem[] ps = card_trans.GetComponentsInChildren<ParticleSystem> ();
		if (ps != null) {
			for (int i = 0, length = ps.Length; i < length; i++) {
				ps [i].transform.localScale *= scale;
			}
		}
	}

	/// <summary>
	/// Applies the level's card_brightness to every player and enemy.
	/// </summary>
	private void SetCardBrightness ()
	{
		float brightness = battleGlobalData.current_level_config.card_brightness;
		foreach (Summoner summoner in battleGlobalData.playerList) {
			summoner.SetBrightness (brightness);
		}
		foreach (Summoner summoner in battleGlobalData.enemyList) {
			summoner.SetBrightness (brightness);
		}
	}
		
	/// <summary>
	/// Picks the slot list by team size, so 3 players use self_position[2] with one local position
	/// per player. Each side needs at least one member and at least that many slots.
	/// normal_position and initialPosition both receive the resulting world position, which
	/// PlayersEnter later walks back to.
	/// </summary>
	private void SetAllCardBattlePosition ()
	{
		List<Vector3> self_positions = new List<Vector3> ();
		List<Vector3> enemy_positions = new List<Vector3> ();
		int player_count = battleGlobalData.playerList.Count;
		int enemy_count = battleGlobalData.enemyList.Count;
		self_positions = battleGlobalData.current_level_config.self_position [player_count - 1].list;
		enemy_positions = battleGlobalData.current_level_config.enemy_position [enemy_count - 1].list;
		for (int i = 0; i < battleGlobalData.playerList.Count; i++) {
			battleGlobalData.playerList [i].transform.localPosition = self_positions [i];
			battleGlobalData.playerList [i].normal_position = battleGlobalData.playerList [i].transform.position;
			battleGlobalData.playerList [i].initialPosition = battleGlobalData.playerList [i].normal_position;
		}
		for (int i = 0; i < battleGlobalData.enemyList.Count; i++) {
			battleGlobalData.enemyList [i].transform.localPosition = enemy_positions [i];
			battleGlobalData.enemyList [i].normal_position = battleGlobalData.enemyList [i].transform.position;
			battleGlobalData.enemyList [i].initialPosition = battleGlobalData.enemyList [i].normal_position;
		}
	}

	/// <summary>
	/// Uses the card's own model only when the asset is downloaded (or in the simulator) and
	/// IsAllNormalSkillHaveShow holds. Otherwise it falls back to the default card, writing
	/// default_type_id and a model id from that card's data back into base_info.
	/// </summary>
	private Summoner CreateCharacter (BSMCard battleCharacterInfo, int index)
	{
		// 实例化相应模型
		GameObject battle_character_go = null;
		if (BattleDisplayManager.IS_SIMULATOR || BattleSceneUtil.IsModelAssetDownloaded ("C_" + battleCharacterInfo.base_info.type_id, false, WarriorBattleSceneConst.low_level_battle_character)) {
			if (BattleSceneUtil.IsAllNormalSkillHaveShow (battleCharacterInfo.base_info.skill_list, battleCharacterInfo.base_info.is_awaken)) {
				string type_id_str = battleCharacterInfo.base_info.type_id.ToString ();
				string model_name = "C_" + type_id_str;
				battle_character_go = ResMgr.GetCharactor (model_name, null, null, WarriorBattleSceneConst.low_level_battle_character);
			}
		}
		if (battle_character_go == null) {
			battleCharacterInfo.base_info.default_type_id = WarriorBattleSceneConst.DEFAULT_CARD;
			game_main.game_card.Card card = GameData.GetCardByID (battleCharacterInfo.base_info.default_type_id);
			battleCharacterInfo.base_info.model_id = card.a [1];
			battle_character_go = ResMgr.GetCharactor ("C_" + battleCharacterInfo.base_info.default_type_id, null, null, WarriorBattleSceneConst.low_level_battle_character);
		}
		GameObject battle_character_parent = Util.GetTrans (BattleSceneUtil.GetSceneRoot (), "Role_Root").gameObject;
		GameObject go = BattleSceneUtil.AddChild (battle_character_parent, battle_character_go);
		Animator animator = go.GetComponent<Animator> ();
		// AlwaysAnimate keeps the animator updating even when the model is culled from view.
		animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
		Summoner summoner = go.AddComponent<Summoner> ();
		go.AddComponent<AnimatorActionIgnoreTimeScale> ();
		go.AddComponent<ParticleSystemUnscaledTime> ();
		summoner.battleCharacterInfo = battleCharacterInfo;
		summoner.m_battleGlobalData = battleGlobalData;
		summoner.InitInfoContainer ();
		summoner.CacheRendererComponents ();
		summoner.UpdateLevel ();
		summoner.UpdateNature ();
		// Players get a y rotation of 0 and enemies 180, so the two sides face opposite ways;
		// initialRotation stores the world result.
		go.transform.localRotation = Quaternion.Euler (new Vector3 (0, battleCharacterInfo.battle_info.is_player ? 0 : 180, 0));
		summoner.initialRotation = go.transform.rotation;
		return summoner;
	}

	/// <summary>
	/// Each player is placed distance units behind initialPosition along its forward axis and
	/// starts walking. It then tweens back over duration seconds and goes idle when the tween
	/// completes; the lambda captures temp_summoner so each callback idles its own player.
	/// </summary>
	private void PlayersEnter (float duration, float distance)
	{
		foreach (var summoner in battleGlobalData.playerList) {
			Summoner temp_summoner = summoner;
			Transform summoner_trans = temp_summoner.transform;
			Vector3 start_move_position = temp_summoner.initialPosition - summoner_trans.forward * distance;
			Vector3 end_move_position = temp_summoner.initialPosition;
			summoner_trans.position = start_move_position;
			temp_summoner.Walk ();
			summoner_trans.DOMove (end_move_position, duration).OnComplete (() => {
				TweenMoveCallback (temp_summoner);
			});
		}
	}

	/// <summary>
	/// Moves each player distance units back from its current position, against its forward axis.
	/// </summary>
	private void PutPlayerAtStartPosition (float distance)
	{
		for (int i = 0, length = battleGlobalData.playerList.Count; i < length; i++) {
			Summoner summoner = battleGlobalData.playerList [i];
			Transform summoner_trans = summoner.transform;
			Vector3 start_move_position = summoner_trans.position - summoner_trans.forward * distance;
			summoner_trans.position = start_move_position;
		}
	}

	private void TweenMoveCallback (Summoner summoner)
	{
		summoner.Idle ();
	}

	/// <summary>
	/// Outside the newhand case newhand_resume starts true, so only Resume is awaited; in the
	/// newhand case both flags must be set, in either order.
	/// </summary>
	private IEnumerator Pause ()
	{
		if (BattleDisplayManager.IS_SIMULATOR) {
			yield break;
		}
		bool is_newhand = BattleStateManager.GetInstance ().DungeonInfo.static_info.is_newhand;
		// The flags are reset before the guides are notified, so a resume raised during the
		// notification is kept.
		resume = false;
		newhand_resume = is_newhand ? false : true;
		BattleSceneUtil.NotifyGuide (EnumGuideTriggerType.LevelBegin);
		if (is_newhand) {
			BattleSceneUtil.NotifyNewHandGuide ();
		}
		while (!resume || !newhand_resume) {
			yield return null;
		}
	}

	/// <summary>
	/// Every enemy plays its appear effect and turns opaque in the same frame, then 0.3 s passes.
	/// </summary>
	private IEnumerator EnemeyAppear ()
	{
		for (int i = 0, length = battleGlobalData.enemyList.Count; i < length; i++) {
			Summoner summoner = battleGlobalData.enemyList [i];
			summoner.PlayAppearEffect ();
			summoner.SetTransparency (Summoner.SummonerTranparency.Opacity, false);
		}
		yield return new WaitForSeconds (0.3f);
	}

	/// <summary>
	/// 设置血条状态条的ui深度
	/// </summary>
	private void SetStatusBarDepth ()
	{
		// Sorts copies of both lists by status bar x, then gives enemies the depths 0 to n-1 and
		// players the following ones. For example, 2 enemies and 3 players get 0 and 1, then 2, 3
		// and 4.
		List<Summoner> player_list = new List<Summoner> ();
		List<Summoner> enemy_list = new List<Summoner> ();
		player_list.AddRange (battleGlobalData.playerList);
		enemy_list.AddRange (battleGlobalData.enemyList);
		player_list.Sort (this.SortByStatusBarPosX);
		enemy_list.Sort (this.SortByStatusBarPosX);
		int cur_sorting_order = 0;

		// 敌人
		for (int i = 0, length = enemy_list.Count; i < length; i++) {
			enemy_list [i].SetUIDepth (cur_sorting_order);
			cur_sorting_order++;
		}

		// 玩家
		for (int i = 0, length = player_list.Count; i < length; i++) {
			player_list [i].SetUIDepth (cur_sorting_order);
			cur_sorting_order++;
		}
	}

	/// <summary>
	/// Gives ascending order by the status bar's local x; equal x values compare as 0.
	/// </summary>
	private int SortByStatusBarPosX (Summoner card1, Summoner card2)
	{
		if (card1.statusView.transform.localPosition.x > card2.statusView.transform.localPosition.x) {
			return 1;
		} else if (card1.statusView.transform.localPosition.x == card2.statusView.transform.localPosition.x) {
			return 0;
		} else {
			return -1;
		}
	}

	/// <summary>
	/// Hides living players, instantiates the boss camera effect under boss_enter_camera_root and
	/// renders it one depth above the scene camera. It waits in real time, unaffected by time
	/// scale, then reveals players and enemies, resumes the normal camera and destroys the effect
	/// 0.3 s later.
	/// </summary>
	private IEnumerator PlayBossEnterAnimation ()
	{
		BattleSceneUtil.SetMaskAlpha (0f);

		for (int i = 0, length1 = battleGlobalData.playerList.Count; i < length1; i++) {
			Summoner player = battleGlobalData.playerList [i];
			if (!player.is_die) {
				player.SetTransparency (Summoner.SummonerTranparency.Transparent, true);
			}
		}

		GameObject cam_go = ResMgr.GetEffect (battleGlobalData.current_level_config.boss_enter_camera, null, null, null);

		GameObject cam_root = LYUI.GetTrans (BattleSceneUtil.GetSceneRoot (), "boss_enter_camera_root").gameObject;
		BattleSceneUtil.AddChild (cam_root, cam_go);
		Animator anim = LYUI.GetTrans (cam_go.transform, "cam").GetComponent<Animator> ();

		cam_go.GetComponentInChildren<Camera> ().depth = BattleSceneUtil.sceneCamera.depth + 1;

		// For example, a 2.5 s clip gives a 2.2 s wait before the reveal and 0.3 s after it.
		float length = BattleSceneUtil.GetAnimationClipLength (anim, "GC");

		yield return new WaitForSecondsRealtime (length - 0.3f);

		for (int i = 0, length2 = battleGlobalData.playerList.Count; i < length2; i++) {
			Summoner player = battleGlobalData.playerList [i];
			if (!player.is_die) {
				player.SetTransparency (Summoner.SummonerTranparency.Opacity, true);
			}
		}

		for (int i = 0, length2 = battleGlobalData.enemyList.Count; i < length2; i++) {
			Summoner enemy = battleGlobalData.enemyList [i];
			enemy.SetTransparency (Summoner.SummonerTranparency.Opacity, true);
		}

		BattleCamAnimatorCtl cam_ani_ctl = BattleSceneUtil.GetBattleCamAnimatorCtl ();
		cam_ani_ctl.Play (battleGlobalData.current_level_config.normal_camera);

		yield return new WaitForSecondsRealtime (0.3f);

		Object.Destroy (cam_go);
	}

	/// <summary>
	/// Looks from the current level to the last one, applying the same index-0 fallback used when
	/// choosing scenarios. Only a scene that no remaining level uses is dropped from the pool and
	/// unloaded. For example, with names [A,B], 4 levels and current index 1, levels 1 to 3 map to
	/// B, A, A, so both scenes are kept.
	/// </summary>
	private void UnloadUnusedScene (GameObject scene)
	{
		bool need_unload = true;
		string scene_name = scene.name;
		int current_position = battleGlobalData.current_level_index;
		int total_count = battleGlobalData.level_count;
		List<string> names = battleGlobalData.static_info.scenario_name_list;
		for (int i = current_position; i < total_count; i++) {
			if (names [i < names.Count ? i : 0] == scene_name) {
				need_unload = false;
				break;
			}
		}
		if (need_unload) {
			SimpleObjectPool.instance.DeleteObj (scene_name);
			ResMgr.UnLoadBattleScene (scene_name, WarriorBattleSceneConst.low_level_battle_scene);
		}
	}

	/// <summary>
	/// Keeps a model if any player, or any enemy from the current level to the last, has the same
	/// model_id; otherwise the character asset is unloaded by name. current_level_index already
	/// holds the new level when LoadScene calls this, so the departing level's enemies are not
	/// counted.
	/// </summary>
	private void UnloadUnusedCharactor (int model_id, string name)
	{
		int current_position = battleGlobalData.current_level_index;
		int total_count = battleGlobalData.level_count;
		List<BSMCard> player_list = BattleStateManager.GetInstance ().DungeonInfo.static_info.player_list;
		List<List<BSMCard>> all_enemy_list = BattleStateManager.GetInstance ().DungeonInfo.static_info.all_enemy_list;

		List<BSMCard> temp_all_enemy_list = new List<BSMCard> ();
		temp_all_enemy_list.AddRange (player_list);
		for (int i = current_position; i < total_count; i++) {
			temp_all_enemy_list.AddRange (all_enemy_list [i]);
		}
		bool need_unload = true;
		for (int i = 0, length = temp_all_enemy_list.Count; i < length; i++) {
			if (temp_all_enemy_list [i].base_info.model_id == model_id) {
				need_unload = false;
				break;
			}
		}

		if (need_unload) {
			ResMgr.UnLoadCharator (name, WarriorBattleSceneConst.low_level_battle_character);
		}
	}
	#endregion
}
