/*
 * A purely visual color object: fades its SpriteRenderer color with the visible spectrum and has
 * no enabled state to change.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class ColorObjBasic : ColorObject
{
    private SpriteRenderer SR;

    protected override Color ObjColor
    {
        get
        {
            return SR.color;
        }
        set
        {
            SR.color = value;
        }
    }

    protected override void SetEnabled(bool value)
    {
        return;
    }

    private void Awake()
    {
        SR = GetComponent<SpriteRenderer>();
    }
}
