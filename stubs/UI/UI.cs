// Stand-in for Unity's UI and event system: Text, Image and Slider keep plain values; the event
// system reports a pointer over UI while the host presses a UI button.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current { get; private set; }

		void OnEnable() { current = this; }

		public bool IsPointerOverGameObject(int pointerId) { return Engine.PointerOverUI; }
	}
}
