/*
 * Fires Event whenever a spectrum overlapping its colors is applied.
 */
using UnityEngine;
using UnityEngine.Events;

public class ColorObjEvent : ColorObject
{
    public UnityEvent Event;

    protected override void SetEnabled(bool value)
    {
        if (value)
            Event.Invoke();
    }
}
