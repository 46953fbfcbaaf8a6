/*
 * Spline controller whose speed follows the vertical input axis each frame, scaled by MaxSpeed.
 */
using UnityEngine;
using FluffyUnderware.Curvy;
using FluffyUnderware.Curvy.Controllers;
using FluffyUnderware.DevTools;

namespace FluffyUnderware.Curvy.Examples
{
    public class MotorController : SplineController
    {
        [Section("Motor",true,false,100)]
        public float MaxSpeed = 30;

        protected override void Update()
        {
            // The axis runs from -1 to 1, so with MaxSpeed 30 full back input gives -30. Speed is
            // set before base.Update so this frame's movement uses it.
            Speed = Input.GetAxis("Vertical") * MaxSpeed;

            base.Update();
        }
    }
}
