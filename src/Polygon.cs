using UnityEngine;

/// <summary>
/// A UI component that panels carry; PanelManager hands it out by the name "Polygon".
/// </summary>
public class Polygon : MonoBehaviour
{
}
