/*
 * Tests the input and helper scripts. The joystick and virtual pad get pointer events built by At,
 * and their output is read back as CrossPlatformInputManager axes or as InputDirection. Other
 * tests drive trigger zones, swinging, timed show and hide helpers, scene loading, the minimap
 * utilities, spline controllers and inspector attributes. Stick and Pad each run one frame after
 * building their control, before any event reaches it.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using FluffyUnderware.Curvy;
using FluffyUnderware.Curvy.Examples;
using Invector.CharacterController;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class ControlsTests : GameTest
{
	static PointerEventData At (float x, float y) { return new PointerEventData { position = new Vector2 (x, y) }; }

	/// <summary>
	/// The stick is centred at (200, 100), and drag offsets from that point are read as axes.
	/// </summary>
	static InvectorJoystick Stick ()
	{
		var stick = Make ("stick").AddComponent<InvectorJoystick> ();
		stick.transform.position = new Vector3 (200, 100, 0);
		Run (0.02f);
		return stick;
	}

	static VJHandler Pad ()
	{
		// A 100 × 100 pad with a knob as its first child; the knob is what moves on press.
		var pad = Make ("pad", typeof (RectTransform), typeof (Image)).AddComponent<VJHandler> ();
		Program.Child (pad.gameObject, Make ("knob", typeof (RectTransform), typeof (Image)));
		((RectTransform)pad.transform).sizeDelta = new Vector2 (100, 100);
		Run (0.02f);
		return pad;
	}

	[Fact]
	public void OnScreenControlsAndMovement ()
	{
		InvectorJoystick stick = Stick ();
		// Offset (50, 30) from the centre reads 0.5 and 0.3, so 100 pixels makes a full axis.
		stick.OnDrag (At (250, 130));
		Assert.Equal (0.5f, CrossPlatformInputManager.GetAxis ("Horizontal"), 3);
		Assert.Equal (0.3f, CrossPlatformInputManager.GetAxis ("Vertical"), 3);
		stick.OnPointerUp (At (250, 130));
		Assert.Equal (0, CrossPlatformInputManager.GetAxis ("Horizontal"));
		VJHandler pad = Pad ();
		// A press at (75, 50) points the pad along x at half strength and moves the knob to x =
		// 50/3.
		pad.OnPointerDown (At (75, 50));
		Assert.Equal (new Vector3 (0.5f, 0, 0), pad.InputDirection);
		Assert.Equal (50 / 3f, ((RectTransform)pad.transform.GetChild (0)).anchoredPosition.x, 3);
		pad.OnPointerUp (At (75, 50));
		Assert.Equal (Vector3.zero, pad.InputDirection);
	}

	[Fact]
	public void JoystickAxisNamesAreFreedOnDisableAndRegisteredAgain ()
	{
		InvectorJoystick first = Stick ();
		first.OnDrag (At (250, 100));
		// Disabling the first stick frees the axis names for the second. Its drag at (170, 100) is
		// 30 left of centre, which reads -0.3.
		first.enabled = false;
		InvectorJoystick second = Stick ();
		second.OnDrag (At (170, 100));
		Assert.Equal (-0.3f, CrossPlatformInputManager.GetAxis ("Horizontal"), 3);
		second.enabled = false;
		// Re-enabling the first stick registers it again, and a drag 50 right of centre reads 0.5.
		first.enabled = true;
		first.OnDrag (At (250, 100));
		Assert.Equal (0.5f, CrossPlatformInputManager.GetAxis ("Horizontal"), 3);
	}

	[Fact]
	public void StickDirectionsAreClampedToLengthOne ()
	{
		VJHandler pad = Pad ();
		// A diagonal drag is clamped to length 1 with equal x and y.
		pad.OnDrag (At (100, 100));
		Assert.Equal (1, pad.InputDirection.magnitude, 3);
		Assert.Equal (pad.InputDirection.x, pad.InputDirection.y, 3);
		InvectorJoystick stick = Stick ();
		// Offset (100, 100) has length about 141 and is clamped to 1, so each axis reads about
		// 0.707.
		stick.OnDrag (At (300, 200));
		Assert.Equal (0.707f, CrossPlatformInputManager.GetAxis ("Vertical"), 2);
	}

	[Fact]
	public void HelpersFollowThePlayerSpinLiftAndShowStamina ()
	{
		Level (1);
		GameObject watcher = Make ("watcher"), wheel = Make ("wheel");
		watcher.AddComponent<lookatscript> ();
		wheel.AddComponent<wheelRotation> ();
		Make ("finish").AddComponent<colliderfinisher> ();
		// A current stamina of 50 should show as a half-full bar.
		Player.AddComponent<ThirdPersonController> ().currentStamina = 50;
		var stamina = Make ("stamina").AddComponent<StaminaHandler> ();
		stamina.Player = Player;
		stamina.staminaBar = Make ("StaminaBar", typeof (Image)).GetComponent<Image> ();
		// Up leaves the player at y = 0 while the animator's fly flag is off. With it on, two
		// short runs around UpStop raise the player to y = 20.
		Program.hands.Up ();
		Run (0.02f);
		Assert.Equal (0, Player.transform.position.y);
		Player.GetComponent<Animator> ().SetBool ("fly", true);
		Program.hands.Up ();
		Run (0.04f);
		Program.hands.UpStop ();
		Run (0.04f);
		Assert.Equal (20, Player.transform.position.y);
		Assert.Equal (0, Vector3.Distance (watcher.transform.forward, (Player.transform.position - watcher.transform.position).normalized), 3);
		Assert.Equal (-System.Math.Sin (50 * System.Math.PI / 180), wheel.transform.forward.y, 3);
		Assert.False (Player.GetComponent<BoxCollider> ().enabled);
		Assert.Equal (0.5f, stamina.staminaBar.fillAmount);
	}

	[Fact]
	public void TriggerZonesKeepTheirFlagsWhileThePlayerIsIn ()
	{
		Level (1);
		GameObject court = Make ("court"), follow = Make ("follow", typeof (BoxCollider)), ground = Make ("ground");
		court.AddComponent<basketballcourt> ();
		follow.AddComponent<followingController> ();
		ground.AddComponent<JumpController> ();
		// The flag is set by hand so that landing on the ground can be seen to clear it.
		JumpController.jumpOccured = true;
		Run (0.02f);
		Touch (court, Player);
		Touch (follow, Player);
		Hit (ground, Player);
		// The two trigger flags are static and hold only while the player is inside.
		Assert.True (basketballcourt.activateBob && followingController.istrigger);
		Assert.False (JumpController.jumpOccured);
		Touch (court, Player, "OnTriggerExit");
		Touch (follow, Player, "OnTriggerExit");
		Assert.False (basketballcourt.activateBob || followingController.istrigger);
	}

	[Fact]
	public void SwingingLiftsThePlayerWithoutGravityUntilReleased ()
	{
		Level (1);
		var swing = Make ("swing").AddComponent<controlswing> ();
		Run (0.5f);
		// While swinging, gravity stays off for over a second and the player rises. After noswing
		// the player lands, and 1.1 s later gravity is back with y unchanged.
		swing.swing ();
		Run (0.6f);
		Assert.False (Player.GetComponent<Rigidbody> ().useGravity);
		Run (0.5f);
		Assert.True (Playing (Player, "Swing") && !Player.GetComponent<Rigidbody> ().useGravity);
		Assert.True (Player.transform.position.y > 0);
		swing.noswing ();
		Run (0.02f);
		Assert.True (Playing (Player, "Land"));
		float y = Player.transform.position.y;
		Run (1.1f);
		Assert.True (Player.GetComponent<Rigidbody> ().useGravity);
		Assert.Equal (y, Player.transform.position.y);
	}

	[Fact]
	public void SceneHelpers ()
	{
		Level (1);
		GameObject canvas = Make ("canvas"), sound = Make ("sound"), shown = Make ("shown"), later = Make ("later"), health = Program.Hidden ("health");
		Make ("a").AddComponent<canvaskhatam> ().canvas = canvas;
		Make ("b").AddComponent<khatamkaro> ().gamplaysound = sound;
		var swap = Make ("c").AddComponent<gettersetter> ();
		swap.enable = shown;
		swap.disable = later;
		health.AddComponent<showhidehealt> ();
		GameObject venom = Make ("venom"), cutscene = Make ("cutscene"), usual = Make ("usual"), cam = Make ("cam", typeof (Camera));
		var scene = Make ("d").AddComponent<playcutscene> ();
		scene.Venoma = venom;
		scene.cutscene = cutscene;
		scene.playercam = cam;
		scene.ususalsound = usual;
		Run (0.02f);
		// On the first frame each helper hides what it was given, and playcutscene disables the
		// player camera.
		Assert.False (canvas.activeSelf || sound.activeSelf || later.activeSelf || venom.activeSelf || usual.activeSelf);
		Assert.False (cam.GetComponent<Camera> ().enabled);
		// showhidehealt keeps the re-shown health up at 0.1 s and hides it by 0.3 s.
		health.SetActive (true);
		Run (0.1f);
		Assert.True (health.activeSelf);
		Run (0.2f);
		Assert.False (health.activeSelf);
		// About 2 s later the cutscene ends: Venom and the camera come back.
		Run (2);
		Assert.True (venom.activeSelf && cam.GetComponent<Camera> ().enabled && !cutscene.activeSelf);
		// After 10 s more, gettersetter has shown later and hidden shown.
		Run (10);
		Assert.True (later.activeSelf && !shown.activeSelf);
	}

	[Fact]
	public void DontDestroyOnLoadKeepsTheObjectThroughASceneLoad ()
	{
		GameObject kept = Make ("music"), lost = Make ("other");
		kept.AddComponent<DontDestroyOnLoad> ();
		SceneManager.LoadScene ("MainMenu");
		Assert.True (kept);
		Assert.False (lost);
	}

	[Fact]
	public void MiniMap ()
	{
		var rect = (RectTransform)Make ("map", typeof (RectTransform)).transform;
		rect.sizeDelta = new Vector2 (200, 100);
		// Worked case: (0.75 − 0.5) × 200 = 50 and (0.25 − 0.5) × 100 = −25, with z dropped.
		Assert.Equal (new Vector3 (50, -25, 0), bl_MiniMapUtils.CalculateMiniMapPosition (new Vector3 (0.75f, 0.25f, 9), rect));
		Assert.Equal (ItemEffect.Fade, new bl_MMItemInfo (rect).Effect);
		var world = rect.gameObject.AddComponent<bl_WorldSpace> ();
		rect.position = new Vector3 (1, 2, 3);
		// Gizmos.drawn is cleared so that only bl_WorldSpace's drawing is compared. The rect's 200
		// × 100 size becomes a solid and a wire cube 200 × 2 × 100.
		Gizmos.drawn.Clear ();
		rect.gameObject.SendMessage ("OnDrawGizmosSelected");
		Assert.Equal (new[] { "cube (1.00, 2.00, 3.00) (200.00, 2.00, 100.00)", "wire cube (1.00, 2.00, 3.00) (200.00, 2.00, 100.00)" }, Gizmos.drawn);
		Assert.Equal (world.GizmoColor, Gizmos.color);
	}

	[Fact]
	public void SplineControllers ()
	{
		var spline = Make ("spline").AddComponent<CurvySpline> ();
		// m_Height is non-public, so it is written by reflection: heights 0, 1, 0 on points at z
		// 0, 10, 20.
		FieldInfo height = typeof (HeightMetadata).GetField ("m_Height", BindingFlags.Instance | BindingFlags.NonPublic);
		for (int i = 0; i < 3; i++) {
			GameObject point = Program.Child (spline.gameObject, Make ("point" + i));
			point.transform.position = new Vector3 (0, 0, 10 * i);
			height.SetValue (point.AddComponent<HeightMetadata> (), i == 1 ? 1f : 0f);
			point.AddComponent<MDJunctionControl> ().Toggle ();
		}
		var rider = Make ("rider").AddComponent<MetaDataController> ();
		rider.Spline = spline;
		rider.Speed = 5;
		var motor = Make ("motor").AddComponent<MotorController> ();
		motor.Spline = spline;
		Input.SetAxis ("Vertical", 0.5f);
		// One second at speed 5 puts the rider at z 5, a quarter of the 20-unit spline. Vertical
		// at 0.5 gives the motor speed 15 and z 15.
		Run (1);
		Assert.Equal (0.25f, rider.RelativePosition, 3);
		Assert.Equal (2.5f, rider.transform.position.y, 3);
		Assert.Equal (5, rider.transform.position.z, 3);
		Assert.Equal (15, motor.Speed);
		Assert.Equal (15, motor.transform.position.z, 3);
		Assert.True (spline.transform.GetChild (2).GetComponent<MDJunctionControl> ().UseJunction);
	}

	/// <summary>
	/// Fields that exist only to carry the attributes that InspectorAttributes reads back.
	/// </summary>
	[InspectorButton ("Fire")]
	public bool fireButton;
	[Separator]
	public int separated;

	[Fact]
	public void InspectorAttributes ()
	{
		var button = typeof (ControlsTests).GetField ("fireButton").GetCustomAttribute<InspectorButtonAttribute> ();
		Assert.Equal ("Fire", button.MethodName);
		Assert.Equal (InspectorButtonAttribute.kDefaultButtonWidth, button.ButtonWidth);
		// A Separator with no argument has an empty title.
		Assert.Equal ("", typeof (ControlsTests).GetField ("separated").GetCustomAttribute<SeparatorAttribute> ().title);
	}
}
