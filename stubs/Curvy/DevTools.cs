// Replacement for the Curvy package's DevTools (FluffyUnderware.DevTools): inspector attributes only.
using System;
using UnityEngine;

namespace FluffyUnderware.DevTools
{
	[AttributeUsage (AttributeTargets.Field)]
	public class RangeExAttribute : PropertyAttribute
	{
		public bool Slider;
		public RangeExAttribute (float minValue, float maxValue, string label = "", string tooltip = "") { }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SectionAttribute : Attribute
	{
		public SectionAttribute (string title, bool expanded, bool sort, int priority) { }
	}
}

namespace FluffyUnderware.DevTools.Extensions
{
	// The namespace that the Curvy examples import; they call none of its extensions.
	public static class DTExtensions { }
}
