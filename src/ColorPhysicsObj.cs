/*
 * Makes a physics body easy to push only while its colors are visible: mass is EnabledMass when
 * enabled and DisabledMass otherwise, starting at DisabledMass from Awake, while its sprite color
 * follows the spectrum.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class ColorPhysicsObj : ColorObject
{
    public float EnabledMass = 1;
    public float DisabledMass = 50;

    private SpriteRenderer SR;
    private Rigidbody2D RB;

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

    private void Awake()
    {
        SR = GetComponent<SpriteRenderer>();
        RB = GetComponent<Rigidbody2D>();

        RB.mass = DisabledMass;
    }

    protected override void SetEnabled(bool value)
    {
        if (value)
        {
            RB.mass = EnabledMass;
        }
        else
        {
            RB.mass = DisabledMass;
        }
    }
}
