/*
 * Coroutine run when a dungeon ends. On a win it places a chest (except in arenas) and plays the
 * victory action on living players, then resets time scale and scene darkness. In the newhand case
 * it idles the players and waits for NewHandResume. It then fades out all but the grown leading
 * actor and fades its young model in at the same spot. Last, it restores the anti-aliasing saved
 * at dungeon begin and adds dungeon_end to resume_param.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class BDDungeonEndHandler : BDHandler
{
	public override IEnumerator HandleAction (Hashtable param)
	{
		yield return base.HandleAction (param);

		bool is_win = (bool)param ["is_win"];
		if (is_win) {
			// 出现宝箱(竞技场没有宝箱)
			if (BattleStateManager.GetInstance ().DungeonInfo.static_info.dungeon_type != EnumBSMDungeonType.Arena) {
				// The lookup finds the name set below, so repeated calls add no second chest.
				if (BattleSceneUtil.GetSceneRoot ().Find ("chest") == null) {
					GameObject chestGo = Object.Instantiate (Resources.Load<GameObject> ("animation/Things/T_Chest"));
					BattleSceneUtil.AddChild (BattleSceneUtil.GetSceneRoot ().gameObject, chestGo);
					chestGo.name = "chest";
					// Centres the chest on the enemy slot list chosen by enemy count; for example,
					// three enemies use enemy_position[2].
					chestGo.transform.localPosition = BattleSceneUtil.GetMonsterMiddlePosition (battleGlobalData.current_level_config.enemy_position [battleGlobalData.enemyList.Count - 1].list);
					chestGo.transform.localEulerAngles = new Vector3 (0, 180, 0);
				}
			}

			// 胜利动作
			for (int i = 0, length = battleGlobalData.playerList.Count; i < length; i++) {
				Summoner card = battleGlobalData.playerList [i];
				if (!card.is_die) {
					card.Win ();
				}
			}
		}

		BattleDisplayManager.instance.SetTimeScale (1);
		BattleSceneUtil.SetSceneDark (1);


		// 新手引导战斗结束的动作
		bool is_newhand = BattleStateManager.GetInstance ().DungeonInfo.static_info.is_newhand;
		if (is_newhand) {
			yield return new WaitForSeconds (3f);

			// 全部待机
			for (int i = 0, length = battleGlobalData.playerList.Count; i < length; i++) {
				Summoner card = battleGlobalData.playerList [i];
				if (!card.is_die) {
					card.Idle ();
				}
			}

			// The flag is cleared before the guide is notified, so a NewHandResume call made from
			// that point on ends the wait loop below.
			newhand_resume = false;
			BattleSceneUtil.NotifyNewHandGuide ();
			while (!newhand_resume)
				yield return null;

			Summoner leading_actor = null;
			// 除主角外，其他全透明
			for (int i = 0, length = battleGlobalData.playerList.Count; i < length; i++) {
				Summoner card = battleGlobalData.playerList [i];
				if (!card.is_die && card.battleCharacterInfo.base_info.type_id != WarriorBattleSceneConst.NEW_HAND_LEADING_ACTOR_GROWN) {
					card.SetTransparency (Summoner.SummonerTranparency.Transparent, false);
				}

				if (card.battleCharacterInfo.base_info.type_id == WarriorBattleSceneConst.NEW_HAND_LEADING_ACTOR_GROWN) {
					leading_actor = card;
				}
			}

			yield return new WaitForSeconds (0.3f);

			// 变回年轻的样子
			leading_actor.PlayGeneralEffectAsync (BDGeneralEffectId.MonsterAppear, false, null);
			yield return new WaitForSeconds (0.3f);

			leading_actor.SetTransparency (Summoner.SummonerTranparency.Transparent, true);
			// The low-level variant of the young model is used when the full model asset is not
			// downloaded.
			bool low_level = !BattleSceneUtil.IsModelAssetDownloaded ("C_" + WarriorBattleSceneConst.NEW_HAND_LEADING_ACTOR_YOUNG, false, false);
			GameObject young_leading_actor = ResMgr.GetCharactor ("C_" + WarriorBattleSceneConst.NEW_HAND_LEADING_ACTOR_YOUNG, null, null, low_level);
			BattleSceneUtil.AddChild (Util.GetTrans (BattleSceneUtil.GetSceneRoot (), "Role_Root").gameObject, young_leading_actor);
			young_leading_actor.transform.position = leading_actor.transform.position;
			// Opacity is snapped to 0 and then tweened to 1 over 0.3 s, so the young model fades
			// in where the grown one stood; the 1.3 s wait covers the fade.
			LYUI.TweenAllMaterialFloat (young_leading_actor.transform, "_Opacity", 0, 0);
			LYUI.TweenAllMaterialFloat (young_leading_actor.transform, "_Opacity", 1, 0.3f);
			yield return new WaitForSeconds (1.3f);
		}

		// 还原开启抗锯齿
		if(ResMgr.IsHighProfileDevice() && battleGlobalData.static_info.is_enable_realtime_shadow)
		{
			QualitySettings.antiAliasing = battleGlobalData.before_anti_alising;
		}

		// 恢复战斗
		battleGlobalData.resume_param.Add ("dungeon_end", true);
	}
}
