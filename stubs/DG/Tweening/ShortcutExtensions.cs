// Stand-in for the tween library (DG.Tweening): the shortcut calls that start a tween on a target.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	/// <summary>
	/// Each call tweens from the target's current value to the end value over the duration.
	/// </summary>
	public static class ShortcutExtensions
	{
		public static Tweener DOMoveX(this Transform target, float endValue, float duration)
		{
			float from = target.position.x;
			return new Tweener(target, duration, t =>
			{
				Vector3 position = target.position;
				position.x = Step(from, endValue, t);
				target.position = position;
			});
		}

		/// <summary>
		/// snapping is ignored here, unlike DOTween, which rounds the tweened values to whole
		/// numbers.
		/// </summary>
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 from = target.position;
			return new Tweener(target, duration, t => target.position = t < 1 ? Vector3.Lerp(from, endValue, t) : endValue);
		}

		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			Vector3 from = target.rotation.eulerAngles;
			// Euler angles are lerped directly, so this stub may turn the long way, unlike
			// DOTween's Fast mode, which takes the shortest rotation.
			return new Tweener(target, duration, t => target.rotation = Quaternion.Euler(t < 1 ? Vector3.Lerp(from, endValue, t) : endValue));
		}

		public static Tweener DOFade(this Image target, float endValue, float duration)
		{
			Color from = target.color;
			return new Tweener(target, duration, t => target.color = Fade(from, endValue, t));
		}

		public static Tweener DOColor(this Image target, Color endValue, float duration)
		{
			Color from = target.color;
			return new Tweener(target, duration, t => target.color = Blend(from, endValue, t));
		}

		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
		{
			float from = target.alpha;
			return new Tweener(target, duration, t => target.alpha = Step(from, endValue, t));
		}

		public static Tweener DOFade(this TextMeshProUGUI target, float endValue, float duration)
		{
			Color from = target.color;
			return new Tweener(target, duration, t => target.color = Fade(from, endValue, t));
		}

		public static Tweener DOColor(this TextMeshProUGUI target, Color endValue, float duration)
		{
			Color from = target.color;
			return new Tweener(target, duration, t => target.color = Blend(from, endValue, t));
		}

		public static Tweener DOScale(this TextMeshProUGUI target, float endValue, float duration)
		{
			Vector3 from = target.transform.localScale;
			return new Tweener(target, duration, t => target.transform.localScale = t < 1 ? Vector3.Lerp(from, Vector3.one * endValue, t) : Vector3.one * endValue);
		}

		/// <summary>
		/// From the start value towards the end value; exactly the end value once t reaches 1.
		/// </summary>
		static float Step(float from, float to, float t)
		{
			// Linear, whereas DOTween eases by default.
			return t < 1 ? from + (to - from) * t : to;
		}

		static Color Fade(Color from, float alpha, float t)
		{
			return new Color(from.r, from.g, from.b, Step(from.a, alpha, t));
		}

		static Color Blend(Color from, Color to, float t)
		{
			return new Color(Step(from.r, to.r, t), Step(from.g, to.g, t), Step(from.b, to.b, t), Step(from.a, to.a, t));
		}
	}
}
