// Stand-in for Unity's UI Text, not Unity's code: it holds the text; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;

		/// <summary>
		/// The object must be made with a RectTransform.
		/// </summary>
		public RectTransform rectTransform => (RectTransform)transform;
	}
}
