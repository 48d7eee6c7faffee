/*
 * Lets the camera background take part in color changes: its ObjColor is the camera's background
 * color, and enabling or disabling does nothing.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CameraColorObj : ColorObject
{
    private Camera Cam;

    protected override Color ObjColor
    {
        get
        {
            return Cam.backgroundColor;
        }
        set
        {
            Cam.backgroundColor = value;
        }
    }

    private void Awake()
    {
        Cam = GetComponent<Camera>();
    }

    protected override void SetEnabled(bool value)
    {
        return;
    }
}
