// Stand-in for Invector's third-person character controller (Invector.CharacterController): only the
// stamina that the stamina bar reads; no movement.
using UnityEngine;

namespace Invector.CharacterController
{
	public class ThirdPersonController : MonoBehaviour
	{
		public float currentStamina;
	}
}
