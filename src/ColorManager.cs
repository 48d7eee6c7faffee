/*
 * Collects every ColorObject in the scene at Awake and pushes a new visible spectrum to all of
 * them, playing a sound with each change.
 */
using System.Collections.Generic;
using UnityEngine;

public class ColorManager : MonoBehaviour
{
    private ColorFlags _ColorsEnabled;
    public ColorFlags ColorsEnabled
    {
        get => _ColorsEnabled;
        set
        {
            // Reference comparison: a different ColorFlags instance with the same flags still
            // calls SetColors and plays its sound.
            if(_ColorsEnabled != value)
                SetColors(value);
            _ColorsEnabled = value;
        }
    }

    public AudioSource ColorChangeSound;

    List<ColorObject> ColoredObjects = new List<ColorObject>();

    private void Awake()
    {
        // Only objects present at Awake are tracked; ones created later receive no spectrum
        // updates.
        foreach(var obj in FindObjectsOfType<ColorObject>())
        {
            ColoredObjects.Add(obj);
        }
    }

    public void SetColors(ColorFlags colors)
    {
        ColorChangeSound.Play();
        foreach (var obj in ColoredObjects)
        {
            obj.VisibleSpectrum = colors;
        }
    }

    public void SetColors(ColorFlags colors, AudioSource sound)
    {
        sound.Play();
        foreach (var obj in ColoredObjects)
        {
            obj.VisibleSpectrum = colors;
        }
    }

    public void DisableAllColors()
    {
        SetColors(ColorFlags.BlackSpectrum);
    }
}
