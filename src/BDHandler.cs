/*
 * Base for battle display handlers. Subclasses override the HandleAction coroutine, and outside
 * code ends their wait loops by setting resume and newhand_resume through Resume and
 * NewHandResume.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class BDHandler : MonoBehaviour
{
	public BattleGlobalData battleGlobalData;
	public BattleUICtl battleUICtl;
	protected bool resume;
	protected bool newhand_resume;

	public virtual IEnumerator HandleAction (Hashtable param)
	{
		yield break;
	}

	public virtual void HandleMessage (BDMsg msg, Hashtable param)
	{
	}

	protected Summoner GetSummonerByModel (BSMCard battleCharacterInfo)
	{
		return this.battleGlobalData.GetSummonerByBattleCharacter (battleCharacterInfo);
	}

	public void Resume ()
	{
		resume = true;
	}

	public void NewHandResume ()
	{
		newhand_resume = true;
	}
}
