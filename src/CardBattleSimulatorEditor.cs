/*
 * In edit mode only, loads the DebugJson text asset, sets each listed field that reads 0 to 1, and
 * writes the file back under Assets/Resources if anything changed.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CardBattleSimulatorEditor : MonoBehaviour
{
	#region UnityAPI 

	void Start()
	{
		// ExecuteInEditMode makes Start run in the editor as well, so this guard stops play mode
		// from rewriting the asset.
		if (!Application.isPlaying)
		{
			Prepare();
		}
	}

	void Update()
	{	
	}

	#endregion

	#region Mechanism

	private void Prepare()
	{
		PrepareDebugJson();
	}

	private void PrepareDebugJson()
	{
		JSONObject debugConfig = new JSONObject(Resources.Load<TextAsset>("Config/DebugJson").bytes, false);

		bool bSave = false;

		// The call comes before || so every field is visited; putting bSave first would
		// short-circuit once any field had changed.
		bSave = SetDebugJsonUseLocal(debugConfig, "game_card") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "game_card_skill") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "game_skill_effect") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "op_dungeon_config") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "op_dungeon_scene") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "op_default_skill_effect") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "doc_card") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "doc_card_skill") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "doc_skill_effect") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "game_battle_const") || bSave;
		bSave = SetDebugJsonUseLocal(debugConfig, "game_card_ability") || bSave;

		if (bSave)
		{
			CFileUtil.SaveFile(Application.dataPath + "/Resources/Config/DebugJson.json", debugConfig.ToString(true));
		}
	}

	private bool SetDebugJsonUseLocal(JSONObject json, string field)
	{
		bool ret = false;

		if (json.HasField(field))
		{
			// Only a value of 0 is changed; missing fields and nonzero values are left alone and
			// report no change.
			if (json[field].AsInt() == 0)
			{
				json.SetField(field, new JSONObject(1));
				ret = true;
			}
		}

		return ret;
	}

	#endregion
}
