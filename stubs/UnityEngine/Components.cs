// Stand-in for the Unity engine (UnityEngine, UnityEngine.AI): the built-in components that the game's
// scripts use, keeping the values they are given. Nothing is animated, played, simulated or drawn:
// the host part delivers triggers and collisions with SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		string state = "";
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void Play (string stateName) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo { state = state }; }
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.TryGetValue (name, out bool v) && v; }
		public void SetTrigger (string name) { bools[name] = true; }
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName (string name) { return state == name; }
	}

	public class AnimatorControllerParameter { }

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class Camera : Behaviour { }

	public enum RigidbodyConstraints { None }

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		public Vector3 velocity;
		// A force over one physics step of a body of mass 1.
		public void AddForce (Vector3 force) { velocity += force * Time.fixedDeltaTime; }
		public void AddForce (float x, float y, float z) { AddForce (new Vector3 (x, y, z)); }
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }
	public class SphereCollider : Collider { }

	public class CapsuleCollider : Collider
	{
		public float height = 2;
		public int direction = 1;
	}

	// Made by the host part for OnCollisionEnter.
	public class Collision
	{
		public GameObject gameObject;
		public Collision (GameObject gameObject) { this.gameObject = gameObject; }
	}

	public static class Physics
	{
		// Contacts are not simulated, so there is nothing to leave out.
		public static void IgnoreCollision (Collider collider1, Collider collider2) { }
	}

	public static class Gizmos
	{
		public static Color color;
		public static List<string> drawn = new List<string> ();   // stand-in only: what was asked
		public static void DrawCube (Vector3 center, Vector3 size) { drawn.Add ("cube " + center + " " + size); }
		public static void DrawWireCube (Vector3 center, Vector3 size) { drawn.Add ("wire cube " + center + " " + size); }
	}

	public class PropertyAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : PropertyAttribute
	{
		public HeaderAttribute (string header) { }
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float stoppingDistance;
		public Vector3 destination;
		public bool SetDestination (Vector3 target) { destination = target; return true; }
	}
}
