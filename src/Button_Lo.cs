using UnityEngine;

/// <summary>
/// Holds the localized strings set in the inspector.
/// </summary>
public class Button_Lo : MonoBehaviour
{
    public string[] Localstring;
}
