// Stand-in for the DOTween tween library: DOMove tweens run by the engine stand-in's frame loop.
using UnityEngine;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
	public delegate void TweenCallback();
	public enum Ease { Linear }

	public class Tweener
	{
		private Transform m_target;
		private Vector3 m_from, m_to;
		private float m_duration, m_elapsed;
		private TweenCallback m_on_complete;

		internal Tweener(Transform target, Vector3 to, float duration)
		{
			m_target = target; m_from = target.position; m_to = to; m_duration = duration;
			EngineLoop.OnFrame += Update;
		}

		public Tweener OnComplete(TweenCallback action) { m_on_complete = action; return this; }

		// Scaled time, as DOTween's default; a tween whose target is destroyed is killed, as in its safe mode.
		private void Update(float dt)
		{
			m_elapsed += Time.deltaTime;
			float t = m_duration > 0f ? Mathf.Clamp01(m_elapsed / m_duration) : 1f;
			if (m_target) m_target.position = Vector3.Lerp(m_from, m_to, t);
			if (t < 1f && m_target) return;
			EngineLoop.OnFrame -= Update;
			if (m_on_complete != null && m_target) m_on_complete();
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) { return new Tweener(target, endValue, duration); }
	}
}
