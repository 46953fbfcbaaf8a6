using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;

public class InvectorJoystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler {
    public enum AxisOption
    {
        // Options for which axes to use
        Both, // Use both
		OnlyHorizontal, // Only horizontal
		OnlyVertical // Only vertical
    }

	public AxisOption axesToUse = AxisOption.Both;
	public int MovementRange = 100;
	public string horizontalAxisName = "Horizontal"; // The name given to the horizontal axis for the cross platform input
	public string verticalAxisName = "Vertical"; // The name given to the vertical axis for the cross platform input

	Vector3 m_StartPos;
	bool m_UseX; // Toggle for using the x axis
	bool m_UseY; // Toggle for using the Y axis

	CrossPlatformInputManager.VirtualAxis m_HorizontalVirtualAxis; // Reference to the joystick in the cross platform input
	CrossPlatformInputManager.VirtualAxis m_VerticalVirtualAxis; // Reference to the joystick in the cross platform input

	/// <summary>
	/// These hold the last axis values for code that reads them directly.
	/// </summary>
	public static float x;
	public static float y;

	// Use this for initialization
	void Start()
	{
		m_StartPos = transform.position;
		CreateVirtualAxes();
	}

	void UpdateVirtualAxes(Vector3 value)
	{
		// This normalises the offset so a drag of MovementRange gives 1. With range 100, a drag 50
		// px right gives x = 0.5. Both axes end up as value minus start, with up and right
		// positive.
		var delta = m_StartPos - value;
		delta.y = -delta.y;
		delta /= MovementRange;


		if (m_UseX) 
		{
			x = -delta.x;
			m_HorizontalVirtualAxis.Update (-delta.x);	
		}


		if (m_UseY) 
		{
			y = delta.y;
			m_VerticalVirtualAxis.Update (delta.y);	
		}
	}
	
	void CreateVirtualAxes()
	{
		// set axes to use
		m_UseX = (axesToUse == AxisOption.Both || axesToUse == AxisOption.OnlyHorizontal);
		m_UseY = (axesToUse == AxisOption.Both || axesToUse == AxisOption.OnlyVertical);

		// create new axes based on axes to use
		if (m_UseX) {
			m_HorizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis (horizontalAxisName);
			// OnDisable removes these axes again, which frees their names.
			CrossPlatformInputManager.RegisterVirtualAxis (m_HorizontalVirtualAxis);
		}
		
		if (m_UseY) {
			m_VerticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis (verticalAxisName);
			CrossPlatformInputManager.RegisterVirtualAxis (m_VerticalVirtualAxis);
		}
	}

	public void OnDrag(PointerEventData data)
	{

		Vector3 newPos = Vector3.zero;
		
		if (m_UseX)
		{
			// The cast to int drops fractions of a pixel.
			int delta = (int)( data.position.x - m_StartPos.x);
			newPos.x = delta;
		}
		
		if (m_UseY)
		{
			int delta = (int)( data.position.y - m_StartPos.y);
			newPos.y = delta;
		}
			
		// The knob stays inside a circle of MovementRange, so axis values stay within -1 to 1.
		// With range 100, a drag to (100,100) clamps to about (70.7,70.7), so each axis reads
		// 0.707.
		transform.position = Vector3.ClampMagnitude(new Vector3(newPos.x, newPos.y, newPos.z), MovementRange) + m_StartPos;
		UpdateVirtualAxes(transform.position);
	}


	public void OnPointerUp(PointerEventData data)
	{
		// Releasing snaps the knob back and sends 0 on both axes.
		transform.position = m_StartPos;
		UpdateVirtualAxes(m_StartPos);


	}


	public void OnPointerDown(PointerEventData data) { }

	void OnEnable()
	{
		// Start registers the axes the first time; after OnDisable has removed them, they are registered again here.
		if (m_UseX || m_UseY)
		{
			CreateVirtualAxes();
		}
	}

	void OnDisable()
	{
		// remove the joysticks from the cross platform input
		if (m_UseX)
		{
			m_HorizontalVirtualAxis.Remove();
		}
		if (m_UseY)
		{
			m_VerticalVirtualAxis.Remove();
		}
	}
}
