/*
 * Holds which of red, green and blue an object or creature belongs to and turns those flags into
 * display colors, with each channel at SaturationValue when active and DesaturationValue
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class ColorFlags
{
    #region ColorWheel Variables

    public bool Red = false;
    public bool Green = false;
    public bool Blue = false;
    [Range(0,1)]
    public float SaturationValue = .8f;
    [Range(0,1)]
    public float DesaturationValue = .1f;


    public ColorFlags(bool red, bool green, bool blue)
    {
        Red = red;
        Green = green;
        Blue = blue;
    }

    public Color GetColor()
    {
        float r;
        float g;
        float b;

        if (Red)
            r = SaturationValue;
        else
            r = DesaturationValue;

        if (Green)
            g = SaturationValue;
        else
            g = DesaturationValue;

        if (Blue)
            b = SaturationValue;
        else
            b = DesaturationValue;

        // With the defaults, red only gives (0.8, 0.1, 0.1).
        return new Color(r,g,b,1);
    }

    public Color GetDesaturated()
    {
        return new Color(DesaturationValue, DesaturationValue, DesaturationValue, 1);
    }

    /// <summary>
    /// A channel is saturated only when both this and other have it; for example red and green
    /// against red and blue gives (0.8, 0.1, 0.1) with the defaults.
    /// </summary>
    public Color GetOverlappingColor(ColorFlags other)
    {
        float r;
        float g;
        float b;

        if (Red && other.Red)
        {
            r = SaturationValue;
        }
        else
        {
            r = DesaturationValue;
        }

        if (Green && other.Green)
        {
            g = SaturationValue;
        }
        else
        {
            g = DesaturationValue;
        }

        if (Blue && other.Blue)
        {
            b = SaturationValue;
        }
        else
        {
            b = DesaturationValue;
        }

        return new Color(r,g,b,1);
    }
    #endregion

    /// <summary>
    /// Each access builds a new instance, so two results never compare equal by reference.
    /// </summary>
    public static ColorFlags BlackSpectrum => new ColorFlags(false, false, false);
    public static ColorFlags RedSpectrum => new ColorFlags(true, false, false);
    public static ColorFlags GreenSpectrum => new ColorFlags(false, true, false);
    public static ColorFlags BlueSpectrum => new ColorFlags(false, false, true);
}
