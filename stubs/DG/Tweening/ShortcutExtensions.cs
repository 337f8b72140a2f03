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
				position.x = from + (endValue - from) * t;
				target.position = position;
			});
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 from = target.position;
			return new Tweener(target, duration, t => target.position = Vector3.Lerp(from, endValue, t));
		}

		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			Vector3 from = target.rotation.eulerAngles;
			return new Tweener(target, duration, t => target.rotation = Quaternion.Euler(Vector3.Lerp(from, endValue, t)));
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
			return new Tweener(target, duration, t => target.alpha = from + (endValue - from) * t);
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
			return new Tweener(target, duration, t => target.transform.localScale = Vector3.Lerp(from, Vector3.one * endValue, t));
		}

		static Color Fade(Color from, float alpha, float t)
		{
			return new Color(from.r, from.g, from.b, from.a + (alpha - from.a) * t);
		}

		static Color Blend(Color from, Color to, float t)
		{
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}
}
