/*
 * A selectable character: clicking it makes it the game's selected creature, and selecting it
 * turns on its controller, applies its VisibleColors to the whole scene and updates its animator.
 */
using UnityEngine;

public class Creature : MonoBehaviour
{
    public ColorFlags VisibleColors;

    private CreatureController Controller;
    private Animator Anim;

    public bool Selected 
    { 
        set 
        {
            Controller.enabled = value;

            if (value)
            {
                FindObjectOfType<ColorManager>().SetColors(VisibleColors);
            }

            Anim.SetBool("Selected", value);
        } 
    }

    private void Start()
    {
        Controller = GetComponentInChildren<CreatureController>();
        Anim = GetComponent<Animator>();

        // Every creature starts unselected, with its controller off until chosen.
        Selected = false;
    }

    private void OnMouseDown()
    {
        FindObjectOfType<GameStateManager>().SelectedCreature = this;
    }

    private void OnMouseEnter()
    {
        Anim.SetBool("MouseOver", true);
    }

    private void OnMouseExit()
    {
        Anim.SetBool("MouseOver", false);
    }
}
