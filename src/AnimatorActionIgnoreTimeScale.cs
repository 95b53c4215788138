/*
 * Each frame, runs the attached Animator on unscaled time while its base layer plays Idle, so Idle
 * ignores Time.timeScale, and on normal scaled time in any other state.
 */
using UnityEngine;

public class AnimatorActionIgnoreTimeScale : MonoBehaviour
{
	Animator ani;
	static int IDLE_HASH = Animator.StringToHash("Base Layer.Idle");

	public AnimatorActionIgnoreTimeScale()
	{
	}

	void Start()
	{
		this.ani = this.GetComponent<Animator>();
	}

	void Update()
	{
		// Layer 0 is the base layer, and the full path must match "Base Layer.Idle" exactly.
		bool isIdle = this.ani.GetCurrentAnimatorStateInfo(0).fullPathHash == IDLE_HASH;

		if (isIdle)
		{
			if (this.ani.updateMode != AnimatorUpdateMode.UnscaledTime)
			{
				this.ani.updateMode = AnimatorUpdateMode.UnscaledTime;
			}
		}
		else if (this.ani.updateMode != AnimatorUpdateMode.Normal)
		{
			this.ani.updateMode = AnimatorUpdateMode.Normal;
		}
	}
}
