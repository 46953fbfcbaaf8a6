/// <summary>
/// FX of a mini-map item when it is created.
/// </summary>
public enum ItemEffect
{
    Fade,
}
