using UnityEngine;

/// <summary>
/// Describes one mini-map icon; set either a fixed Position or a Target through the matching
/// constructor.
/// </summary>
public class bl_MMItemInfo
{
    /// <summary>
    /// Position of this Item in the WorldSpace
    /// </summary>
    public Vector3 Position;
    /// <summary>
    /// Optional: This Item can follow a target transform
    /// </summary>
    public Transform Target;
    /// <summary>
    /// Can be touchable?
    /// </summary>
    public bool Interactable;
    /// <summary>
    /// Size of the icon in the mini-Map
    /// </summary>
    public float Size = 12;
    /// <summary>
    /// Color of the Icon
    /// </summary>
    public Color Color = new Color(1, 1, 1, 0.95f);
    /// <summary>
    /// FX when this Item is created on the mini map
    /// </summary>
    public ItemEffect Effect = ItemEffect.Fade;

    /// <summary>
    /// Sprite to add an Item for this item, only for world position
    /// </summary>
    public Sprite Sprite;

    /// <summary>
    /// Use this if you want to create unique position items on the mini map
    /// </summary>
    /// <param name="position">position in the WorldSpace</param>
    public bl_MMItemInfo(Vector3 position)
    {
        // Target stays null here, so this item marks a fixed world point.
        this.Position = position;
    }

    /// <summary>
    /// Use this if you want to create a target item
    /// </summary>
    /// <param name="target">target Transform to follow</param>
    public bl_MMItemInfo(Transform target)
    {
        // Position keeps its default zero vector when built from a target.
        this.Target = target;       
    }

}
