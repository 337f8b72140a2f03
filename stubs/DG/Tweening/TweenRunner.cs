// Stand-in for the tween library (DG.Tweening): the hidden object that advances tweens every frame.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>
	/// Made on the first tween; it survives scene loads and advances every tween by the frame's
	/// scaled time.
	/// </summary>
	internal class TweenRunner : MonoBehaviour
	{
		private static readonly List<Tweener> _tweens = new List<Tweener>();
		private static TweenRunner _runner;

		internal static void Add(Tweener tween)
		{
			if (_runner == null)
			{
				_tweens.Clear();
				var host = new GameObject("[DOTween]");
				host.hideFlags = HideFlags.HideAndDontSave;
				_runner = host.AddComponent<TweenRunner>();
			}
			_tweens.Add(tween);
		}

		void Update()
		{
			foreach (Tweener tween in _tweens.ToArray())
			{
				if (!tween.Advance(Time.deltaTime))
				{
					_tweens.Remove(tween);
				}
			}
		}
	}
}
