// Stand-in for UnityEngine.UI and UnityEngine.EventSystems: the widgets hold their values, nothing
// is drawn; the pointer events are delivered by whoever plays the engine's part.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Scrollbar : MonoBehaviour
	{
		public float value;
	}
}

namespace UnityEngine.EventSystems
{
	public interface IDragHandler
	{
		void OnDrag(PointerEventData eventData);
	}

	public interface IDropHandler
	{
		void OnDrop(PointerEventData eventData);
	}

	/// <summary>Built without an EventSystem, which the stand-in does not have.</summary>
	public class PointerEventData
	{
		public Vector2 position;
		public GameObject pointerDrag;
	}
}
