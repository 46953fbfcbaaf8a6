/*
 * Spline metadata holding a height factor from 0 to 1, set with a slider in the inspector. It
 * blends with a neighbouring control point's HeightMetadata so a caller can read a smoothly
 * varying height along the spline.
 */
using UnityEngine;
using FluffyUnderware.DevTools;

namespace FluffyUnderware.Curvy.Examples
{
    public class HeightMetadata : CurvyMetadataBase, ICurvyInterpolatableMetadata<float>
    {
        #region ### Serialized Protected Fields ###

        [SerializeField]
        [RangeEx(0, 1, "", "", Slider = true)]
        float m_Height;

        #endregion
        #region ### Public Properties ###
        /// <summary>
        /// Height that is used as a multiplier.
        /// </summary>
        public object Value { get { return m_Height; } }
        #endregion
        #region ### ICurvyInterpolatableMetadata ###

        /// <summary>
        /// Interpolated height between this and another metadata
        /// </summary>
        public object InterpolateObject(ICurvyMetadata b, float f)
        {
            // If b is not a HeightMetadata, the cast yields null and this point's own height is
            // returned unchanged. Otherwise Mathf.Lerp blends the two heights with f clamped to
            // 0–1. For example, 0.2 and 0.6 at f = 0.5 give 0.4.
            HeightMetadata meta = b as HeightMetadata;
            return meta != null ? Mathf.Lerp((float)Value, (float)meta.Value, f) : Value;
        }
        public float Interpolate(ICurvyMetadata b, float f)
        {
            return (float)InterpolateObject(b, f);
        }

        #endregion
    }
}
