/*
 * Coroutine run when a dungeon starts. After the base step it raises the frame rate on
 * high-profile devices and, under the simulator, forces auto battle and hides the manual controls.
 * It copies the dungeon, floor and floor index from the param table into
 * battleGlobalData.static_info, and applies the speed-up time scale. It also lowers anti-aliasing,
 * keeping the old value.
 */
using UnityEngine;
using System.Collections;

public class BDDungeonBeginHandler : BDHandler
{
	public override IEnumerator HandleAction (Hashtable param)
	{
		yield return base.HandleAction (param);

		// 设置游戏帧率60
		if (ResMgr.IsHighProfileDevice ()) {
			Application.targetFrameRate = 60;
		}

		// 是否是模拟器
		if (BattleDisplayManager.IS_SIMULATOR) {
			BattleStateManager.GetInstance ().DungeonInfo.is_auto_battle = true;
			BattleDisplayManager.instance.SetIsAutoBattle (true);
			CardBattleSimulatorUI.Instance.SetAutoManualBtnText (true);
			BattleSceneUtil.HideCardBattleMain ();
			CardBattleSimulatorUI.Instance.SetSkillBtnGroupVisible (false);
		}
			
		// ui相关
		int dungeon_id = (int)param ["dungeon_id"];
		int floor_id = (int)param ["floor_id"];
		int floor_index = (int)param ["floor_index"];
		int level_count = (int)param ["level_count"];

		this.battleGlobalData.static_info.dungeon_id = dungeon_id;
		this.battleGlobalData.static_info.floor_id = floor_id;
		this.battleGlobalData.static_info.floor_index = floor_index;

		// 加速buff
		if (battleGlobalData.static_info.is_has_speed_up_buff) {
			BattleDisplayManager.instance.SetTimeScale (battleGlobalData.static_info.battle_time_scale * WarriorBattleSceneConst.ENTER_TIME_SCALE_RATIO);
		}
			
		// 屏蔽抗锯齿
		if(ResMgr.IsHighProfileDevice() && battleGlobalData.static_info.is_enable_realtime_shadow)
		{
			// BDDungeonEndHandler restores this value under the same device and shadow condition.
			battleGlobalData.before_anti_alising = QualitySettings.antiAliasing;
			QualitySettings.antiAliasing = 2;
		}
	}
}
