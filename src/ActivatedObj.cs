/*
 * Subscribes to the assigned Switch in Start and passes each toggle's on state to the subclass's
 * SetActive.
 */
using UnityEngine;

public abstract class ActivatedObj : MonoBehaviour
{
    public SwitchObject Switch;

    protected abstract void SetActive(bool value);

    private void Start()
    {
        Switch.SwitchToggled += OnSwitchToggled;
    }

    public void OnSwitchToggled(object sender, SwitchEventArgs args)
    {
        SetActive(args.IsOn);
    }
}
