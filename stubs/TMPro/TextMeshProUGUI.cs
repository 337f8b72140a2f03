// Stand-in for the text library's UI text component: its text and colour are kept.
using UnityEngine;

namespace TMPro
{
	public class TextMeshProUGUI : Component
	{
		public string text;
		public Color color = new Color(1, 1, 1, 1);

		public RectTransform rectTransform
		{
			get { return transform as RectTransform ?? gameObject.AddComponent<RectTransform>(); }
		}
	}
}
