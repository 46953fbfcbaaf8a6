using UnityEngine;
using FluffyUnderware.DevTools;
using FluffyUnderware.Curvy.Controllers;

namespace FluffyUnderware.Curvy.Examples
{
    /// <summary>
    /// Extends SplineController to use metadata
    /// </summary>
    public class MetaDataController : SplineController
    {
        #region ### Serialized Fields ###
        /// <summary>
        /// The inspector limits this to 0 through 30.
        /// </summary>
        [SerializeField][RangeEx(0, 30)][Section("MetaController", true, false,100)]
        float m_MaxHeight = 5;
        #endregion

        #region ### Public Properties ###
        /// <summary>
        /// Maximum height offset
        /// </summary>
        public float MaxHeight
        {
            get { return m_MaxHeight; }
            set
            {
                if (m_MaxHeight != value)
                    m_MaxHeight = value;
            }
        }

        #endregion

        #region ### Unity ###

        /// <summary>
        /// The height offset is applied after init and after every controller update.
        /// </summary>
        protected override void UserAfterInit()
        {
            setHeight();
        }

        protected override void UserAfterUpdate()
        {
            setHeight();
        }

        #endregion

        #region ### Privates ###
        /// <summary>
        /// set the Height of this Transform
        /// </summary>
        void setHeight()
        {
            // Interpolate the metadata attached to this spline's control points:
            float th = Spline.InterpolateMetadata<HeightMetadata, float>(RelativePosition);
            // The offset goes along local up. For example, a height of 0.5 with MaxHeight 5 lifts
            // the object by 2.5 units.
            transform.Translate(0,th * MaxHeight, 0, Space.Self);
        }
        #endregion
    }

}
