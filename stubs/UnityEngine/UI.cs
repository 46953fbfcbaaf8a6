// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.EventSystems): images, texts,
// buttons and pointer events keep their values; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;
		// Kept within 0..1, as the engine does.
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01 (value); } }
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
		public Camera pressEventCamera;
	}

	public interface IPointerDownHandler { void OnPointerDown (PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp (PointerEventData eventData); }
	public interface IDragHandler { void OnDrag (PointerEventData eventData); }
}

namespace UnityEngine
{
	public static class RectTransformUtility
	{
		// The screen point less the rect's position: no camera projection.
		public static bool ScreenPointToLocalPointInRectangle (RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = (Vector3)screenPoint - rect.position;
			return true;
		}
	}
}
