/*
 * Coroutine run when a level ends. It sets pass-level time scale (or the speed-up scale), clears
 * player buffs and starts the mana stone pickup in parallel. Before a non-final level it waits for
 * Resume and for the display to unpause, then hides the UI. It then plays recover effects and
 * walks the players out under a camera animation before idling them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using DG.Tweening;

public class BDLevelEndHandler : BDHandler
{
	public override IEnumerator HandleAction (Hashtable param)
	{
		yield return base.HandleAction (param);
		this.battleGlobalData.is_in_pass_level = true;
		if (!battleGlobalData.static_info.is_has_speed_up_buff) {
			BattleDisplayManager.instance.SetTimeScale (battleGlobalData.static_info.pass_level_time_scale);
		} else {
			BattleDisplayManager.instance.SetTimeScale (battleGlobalData.static_info.battle_time_scale * WarriorBattleSceneConst.ENTER_TIME_SCALE_RATIO);
		}

		for (int i = 0, length = battleGlobalData.playerList.Count; i < length; i++) {
			Summoner summoner = battleGlobalData.playerList [i];
			summoner.RemoveAllBuff ();
		}

		// 捡魔石
		base.StartCoroutine (PlayAllPickManaStone ());

		// When the dead list is as long as the player list, the sequence ends here and
		// is_in_pass_level is not reset.
		if (battleGlobalData.playerList.Count == battleGlobalData.playerDeadList.Count) {
			yield break;
		}

		// Only levels before the last play the exit; for example, with 3 levels, indexes 0 and 1
		// do.
		if (battleGlobalData.current_level_index < battleGlobalData.level_count - 1) {
			yield return Pause ();
			battleUICtl.HideAllInfoContainer ();
			yield return new WaitWhile (() => {
				return BattleDisplayManager.instance.IsPaused;
			});
			BattleSceneUtil.HideCardBattleMain ();
			yield return null;
			for (int i = 0, length = battleGlobalData.playerList.Count; i < length; i++) {
				Summoner player = battleGlobalData.playerList [i];
				player.PlayRecoverHPEffect ();
			}
			yield return new WaitForSeconds (0.1f);
			PlayersOut (0.6f, 6f);
			BattleCamAnimatorCtl cam_ani_ctl = BattleSceneUtil.GetBattleCamAnimatorCtl ();
			yield return cam_ani_ctl.CoroutinePlay (battleGlobalData.current_level_config.animator_pass_out_camera_name);
			for (int i = 0, length = battleGlobalData.playerList.Count; i < length; i++) {
				Summoner player = battleGlobalData.playerList [i];
				player.Idle ();
			}
		}
		this.battleGlobalData.is_in_pass_level = false;
	}

	#region other function
	private IEnumerator PlayAllPickManaStone ()
	{
		// Before a non-final level the pickup waits 0.15 s of real time; on the final level it
		// picks at once.
		if (battleGlobalData.current_level_index < battleGlobalData.level_count - 1) {
			yield return new WaitForSecondsRealtime (0.15f);
		}
		BattleSceneUtil.GetDropManager ().PickAll (WarriorBattleSceneConst.ManaStonePickDisplayNum [battleGlobalData.static_info.mana_stone_drop_config_index]);
	}

	private void PlayersOut (float duration, float distance)
	{
		foreach (var summoner in battleGlobalData.playerList) {
			Summoner temp_summoner = summoner;
			Transform summoner_trans = temp_summoner.transform;
			Vector3 end_move_position = summoner_trans.position + summoner_trans.forward * distance;
			temp_summoner.Walk ();
			summoner_trans.DOMove (end_move_position, duration);
		}
	}

	/// <summary>
	/// Unlike the level-begin pause, this waits on resume alone and notifies the LevelEnd guide
	/// trigger; the simulator returns at once.
	/// </summary>
	private IEnumerator Pause ()
	{
		if (BattleDisplayManager.IS_SIMULATOR) {
			yield break;
		}
		resume = false;
		BattleSceneUtil.NotifyGuide (EnumGuideTriggerType.LevelEnd);
		while (!resume) {
			yield return null;
		}
	}
	#endregion
}
