// Stand-in for DOTween: the local rotation tween that the game uses, advanced every frame.
using UnityEngine;

namespace DG.Tweening
{
	public enum RotateMode { LocalAxisAdd }

	public enum Ease { Linear }

	public delegate void TweenCallback();

	public class Tweener
	{
		readonly Transform target;
		readonly Quaternion start;
		readonly Vector3 by;
		readonly float duration;
		float elapsed;
		TweenCallback onComplete;

		internal Tweener(Transform target, Vector3 by, float duration)
		{
			this.target = target;
			this.by = by;
			this.duration = duration;
			start = target.localRotation;
			Host.Tweens += Step;
		}

		void Step()
		{
			elapsed += Time.deltaTime;
			target.localRotation = start * Quaternion.Euler(by * Mathf.Clamp01(elapsed / duration));
			if (elapsed < duration - 0.0001f) return;
			Host.Tweens -= Step;
			if (onComplete != null) onComplete();
		}

		public Tweener SetEase(Ease ease)
		{
			// The ease is ignored: this stub always rotates linearly, whereas DOTween defaults to
			// an out-quad ease.
			return this;
		}

		public Tweener OnComplete(TweenCallback action)
		{
			onComplete = action;
			return this;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
		{
			return new Tweener(target, endValue, duration);
		}
	}
}
