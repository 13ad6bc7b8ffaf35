// Stand-in of Unity's UI text: it keeps the text and colour the scripts set; nothing is drawn.
namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text = "";
		public Color color;
	}
}
