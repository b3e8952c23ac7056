// Stand-in for the Unity engine's UI: a text and a button, with the members that the game calls.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color = new Color(0.196f, 0.196f, 0.196f, 1);
	}

	public class Button : MonoBehaviour
	{
	}
}
