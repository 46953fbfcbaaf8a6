// Small working replacement for Unity's Standard Assets cross-platform input
// (UnityStandardAssets.CrossPlatformInput): named virtual axes that on-screen controls register and feed.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis> ();

		// A name is registered once at a time: a taken name is refused and the first kept.
		public static void RegisterVirtualAxis (VirtualAxis axis)
		{
			if (axes.ContainsKey (axis.name)) Debug.Log ("There is already a virtual axis named " + axis.name + " registered.");
			else axes.Add (axis.name, axis);
		}

		public static float GetAxis (string name) { return axes.TryGetValue (name, out VirtualAxis a) ? a.GetValue : 0; }

		public class VirtualAxis
		{
			public string name { get; private set; }
			public float GetValue { get; private set; }
			public VirtualAxis (string name) { this.name = name; }
			public void Update (float value) { GetValue = value; }
			public void Remove () { if (axes.TryGetValue (name, out VirtualAxis a) && a == this) axes.Remove (name); }
		}
	}
}
