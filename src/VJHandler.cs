/*
 * Turns presses and drags on a UI image into a virtual joystick direction in InputDirection, with
 * each axis from -1 to 1 and a total length of at most 1. It moves the child knob image to match
 * and resets both to zero on release.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class VJHandler : MonoBehaviour,IDragHandler,IPointerUpHandler,IPointerDownHandler {

	Image jsContainer;
	Image joystick;
	public Vector3 InputDirection;
	void Start () {
		jsContainer = GetComponent<Image>();
		joystick = transform.GetChild(0).GetComponent<Image>();
		InputDirection = Vector3.zero;
	}

	public void OnDrag(PointerEventData ped)
	{
		Vector2 pos = Vector2.zero;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(jsContainer.rectTransform,
		ped.position,ped.pressEventCamera,
		out pos);
		// Dividing by the container size gives the touch as a fraction of the rect, and the pivot
		// test then maps it to the -1..1 range. With pivot 0, a touch at 0.75 of the width gives
		// 0.75*2-1 = 0.5.
		pos.x = (pos.x/jsContainer.rectTransform.sizeDelta.x);
		pos.y = (pos.y/jsContainer.rectTransform.sizeDelta.y);

		float x = (jsContainer.rectTransform.pivot.x == 1) ? pos.x*2 + 1 : pos.x*2 - 1;
		float y = (jsContainer.rectTransform.pivot.y == 1) ? pos.y*2 + 1 : pos.y*2 - 1;

		InputDirection = new Vector3(x,y,0);
		// Clamping the length to 1 keeps diagonals no stronger than straight input; (1,1) becomes
		// about (0.707,0.707).
		InputDirection = (InputDirection.magnitude > 1) ? InputDirection.normalized : InputDirection;

		// The knob can travel at most a third of the container's size from its anchor.
		joystick.rectTransform.anchoredPosition = new Vector3(InputDirection.x*(jsContainer.rectTransform.sizeDelta.x/3),
		InputDirection.y*(jsContainer.rectTransform.sizeDelta.y)/3);
	}
	public void OnPointerDown(PointerEventData ped)
	{
		// Reusing OnDrag means a tap registers a direction immediately, without waiting for
		// movement.
		OnDrag(ped);
	}

	public void OnPointerUp(PointerEventData ped)
	{
		InputDirection = Vector3.zero;
		joystick.rectTransform.anchoredPosition = Vector3.zero;
	}


}
