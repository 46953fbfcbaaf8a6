// Small working replacement for the Curvy splines package (FluffyUnderware.Curvy): a spline whose control
// points, the spline's children in order, are joined by straight segments, with its metadata.
using System;
using UnityEngine;

namespace FluffyUnderware.Curvy
{
	public interface ICurvyMetadata { }

	public interface ICurvyInterpolatableMetadata<U> : ICurvyMetadata
	{
		U Interpolate (ICurvyMetadata b, float f);
	}

	// Sits on a control point.
	public class CurvyMetadataBase : MonoBehaviour, ICurvyMetadata { }

	public class CurvySpline : MonoBehaviour
	{
		Vector3 Point (int i) { return transform.GetChild (i).position; }

		public float Length {
			get {
				float length = 0;
				for (int i = 1; i < transform.childCount; i++) length += Vector3.Distance (Point (i - 1), Point (i));
				return length;
			}
		}

		// The segment that tf (0..1, each segment an equal share) falls in, and the place f within it.
		int Segment (float tf, out float f)
		{
			float s = Mathf.Clamp01 (tf) * (transform.childCount - 1);
			int i = Math.Min ((int)s, transform.childCount - 2);
			f = s - i;
			return i;
		}

		public Vector3 Interpolate (float tf)
		{
			int i = Segment (tf, out float f);
			return Point (i) + (Point (i + 1) - Point (i)) * f;
		}

		public U InterpolateMetadata<T, U> (float tf) where T : CurvyMetadataBase, ICurvyInterpolatableMetadata<U>
		{
			int i = Segment (tf, out float f);
			return transform.GetChild (i).GetComponent<T> ().Interpolate (transform.GetChild (i + 1).GetComponent<T> (), f);
		}
	}
}

namespace FluffyUnderware.Curvy.Controllers
{
	// Moves its object along Spline at Speed units a second.
	public class SplineController : MonoBehaviour
	{
		public CurvySpline Spline;
		public float Speed;
		public float RelativePosition;
		bool initialized;

		protected virtual void Update ()
		{
			if (!initialized) {
				initialized = true;
				UserAfterInit ();
			}
			RelativePosition = Mathf.Clamp01 (RelativePosition + Speed * Time.deltaTime / Spline.Length);
			transform.position = Spline.Interpolate (RelativePosition);
			UserAfterUpdate ();
		}

		protected virtual void UserAfterInit () { }
		protected virtual void UserAfterUpdate () { }
	}
}
