/*
 * Base for switches: assigning SwitchEnabled raises SwitchToggled with the assigned state, which
 * ActivatedObj subscribers act on.
 */
using System;
using UnityEngine;

public abstract class SwitchObject : MonoBehaviour
{
    public event EventHandler<SwitchEventArgs> SwitchToggled;

    public bool SwitchEnabled
    {
        set
        {
            SwitchToggled?.Invoke(this, new SwitchEventArgs(value));
        }
    }
}

public class SwitchEventArgs : EventArgs
{
    public bool IsOn = false;

    public SwitchEventArgs(bool isOn)
    {
        IsOn = isOn;
    }
}
