// Stand-in for the tween library (DG.Tweening): a running tween.
using System;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>
	/// Goes from its start value to its end value over its duration, on scaled time, ends exactly on
	/// the end value and then calls its OnComplete callback. It stops when its target is destroyed.
	/// </summary>
	public class Tweener
	{
		private readonly UnityEngine.Object _target;
		private readonly float _duration;
		private readonly Action<float> _apply;
		private float _elapsed;
		private Action _onComplete;

		internal Tweener(UnityEngine.Object target, float duration, Action<float> apply)
		{
			_target = target;
			_duration = duration;
			_apply = apply;
			TweenRunner.Add(this);
		}

		public Tweener OnComplete(Action action)
		{
			_onComplete = action;
			return this;
		}

		/// <summary>
		/// Advances the tween; false once it has ended or its target is gone.
		/// </summary>
		internal bool Advance(float deltaTime)
		{
			if (_target == null)
			{
				return false;
			}
			_elapsed += deltaTime;
			float progress = _duration > 0 ? Math.Min(1f, _elapsed / _duration) : 1f;
			_apply(progress);
			if (progress < 1f)
			{
				return true;
			}
			_onComplete?.Invoke();
			return false;
		}
	}
}
