/*
 * Editor aid: when the object is selected, draws a filled box and a wire box from the
 * RectTransform, mapping its width to X and its height to Z, 2 units tall.
 */
using UnityEngine;
public class bl_WorldSpace  : MonoBehaviour
{
    [Header("Use UI editor Tool for scale the wordSpace")]
    public Color GizmoColor = new Color(1f, 1f, 1f, 0.75f);
    void OnDrawGizmosSelected()
    {
        RectTransform self = GetComponent<RectTransform>();
        Vector3 size = self.sizeDelta;
        Vector3 pos = self.localPosition;
        Gizmos.color = GizmoColor;
        Gizmos.DrawCube(pos, new Vector3(size.x, 2, size.y));
        Gizmos.DrawWireCube(pos, new Vector3(size.x, 2, size.y));
    }
}
