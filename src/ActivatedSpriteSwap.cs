/*
 * Shows OnSprite while its switch is on and OffSprite while it is off, using the SpriteRenderer on
 * the same object.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class ActivatedSpriteSwap : ActivatedObj
{
    public Sprite OnSprite;
    public Sprite OffSprite;

    private SpriteRenderer SR;

    private void Awake()
    {
        SR = GetComponent<SpriteRenderer>();
    }

    protected override void SetActive(bool value)
    {
        if (value)
        {
            SR.sprite = OnSprite;
        }
        else if (!value)
        {
            SR.sprite = OffSprite;
        }
    }
}
