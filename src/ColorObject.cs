/*
 * Base for anything that reacts to the visible color spectrum. Setting VisibleSpectrum enables the
 * object if any color channel overlaps its Colors, then fades ObjColor from its current value to
 * the overlap color over LerpDuration seconds. Subclasses decide what enabled means and where the
 * color is stored.
 */
using System.Collections;
using UnityEngine;

public abstract class ColorObject : MonoBehaviour
{
    public ColorFlags Colors;

    public float LerpDuration = 1;

    protected abstract void SetEnabled(bool value);

    public ColorFlags VisibleSpectrum
    {
        set 
        {
            //Turn on the object if any of its flags overlap
            if ((Colors.Red && value.Red) || (Colors.Green && value.Green) || (Colors.Blue && value.Blue))
            {
                SetEnabled(true);
            }
            else
            {
                SetEnabled(false);
            }

            SetColor(value);
        }
    }

    protected virtual Color ObjColor { get; set; }

    private void Start()
    {
        ObjColor = Colors.GetDesaturated();

        // Starts disabled and desaturated until a spectrum is applied.
        SetEnabled(false);
    }

    private void SetColor(ColorFlags color)
    {
        var startingColor = ObjColor;
        var endingColor = Colors.GetOverlappingColor(color);

        StartCoroutine(InterpolateColor(startingColor, endingColor));
    }

    protected IEnumerator InterpolateColor(Color a, Color b)
    {
        float timer = 0;

        while (timer < LerpDuration)
        {
            timer += Time.deltaTime;
            // t can exceed 1 on the last step; Color.Lerp clamps t, and the final assignment lands
            // exactly on b.
            float t = timer / LerpDuration;

            ObjColor = Color.Lerp(a, b, t);

            yield return new WaitForEndOfFrame();
        }

        ObjColor = b;
    }
}
