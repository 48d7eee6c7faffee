/*
 * A colored exit door: its color is the sprite color, and its collider is on only while its colors
 * overlap the visible spectrum. When a creature enters, it destroys XSpriteObj, completes the
 * level if that creature is the selected one, and fades the door to white.
 */
using UnityEngine;

public class ColorDoor : ColorObject
{
    private SpriteRenderer SR;
    private Collider2D Col;

    public GameObject XSpriteObj;

    private void Awake()
    {
        SR = GetComponent<SpriteRenderer>();
        Col = GetComponent<Collider2D>();
    }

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
        Col.enabled = value;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        var creature = collision.GetComponent<Creature>();
        if (creature != null)
        {
            Destroy(XSpriteObj);
            var state = FindObjectOfType<GameStateManager>();
            if (state.SelectedCreature == creature)
            {
                state.CompleteLevel();
            }
            StartCoroutine(InterpolateColor(ObjColor, Color.white));
        }
    }
}
