/*
 * Spline metadata carrying a single on/off flag about junction use, which callers can flip with
 * Toggle.
 */
using UnityEngine;
using FluffyUnderware.DevTools.Extensions;
using FluffyUnderware.Curvy;

namespace FluffyUnderware.Curvy.Examples
{
    public class MDJunctionControl: CurvyMetadataBase
    {
        #region ### Public Fields ###
        public bool UseJunction;
        #endregion

        #region ### Public Methods ###
        public void Toggle() { UseJunction = !UseJunction; }
        #endregion
    }
}
