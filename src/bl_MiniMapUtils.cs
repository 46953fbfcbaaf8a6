using UnityEngine;

public static class bl_MiniMapUtils
{
    /// <summary>
    /// Calculate the False Position in the mini-map from a position in the worldSpace
    /// </summary>
    public static Vector3 CalculateMiniMapPosition(Vector3 viewPoint, RectTransform maxAnchor)
    {
        // Maps a 0–1 viewport point to rect-centred coordinates and drops z: with width 200, x
        // 0.75 gives 50.
        viewPoint = new Vector2((viewPoint.x * maxAnchor.sizeDelta.x) - (maxAnchor.sizeDelta.x * 0.5f), (viewPoint.y * maxAnchor.sizeDelta.y) - (maxAnchor.sizeDelta.y * 0.5f));
        return viewPoint;
    }
}
