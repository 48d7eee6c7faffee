/*
 * Activates ToggleObject while its colors are visible, or deactivates it then when InvertToggle is
 * set.
 */
using UnityEngine;

public class ColorObjToggle : ColorObject
{
    public GameObject ToggleObject;

    public bool InvertToggle = false;

    protected override void SetEnabled(bool value)
    {
        if (!InvertToggle)
            ToggleObject.SetActive(value);
        else if (InvertToggle)
            ToggleObject.SetActive(!value);
    }
}
