using UnityEngine;

/// <summary>
/// Empty component with no behaviour of its own; for_enemydeath switches it off when a gangster dies.
/// </summary>
public class GangSterHandler : MonoBehaviour {

}
