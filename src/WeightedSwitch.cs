/*
 * A pressure switch that counts bodies colliding with it: the first arrival turns it on, animates
 * it pressed and plays OnSound, and the last departure turns it off and plays OffSound.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class WeightedSwitch : SwitchObject
{
    public AudioSource OnSound;
    public AudioSource OffSound;

    private Animator Anim;

    private int _Contacts = 0;
    private int Contacts
    {
        get => _Contacts;
        set
        {
            // Only the first body to land raises the on state and plays OnSound.
            if (value >= 1 && _Contacts == 0)
            {
                SwitchEnabled = true;
                Anim.SetBool("Pressed", true);

                PlayOnSound();
            }
            else if (value == 0)
            {
                SwitchEnabled = false;
                Anim.SetBool("Pressed", false);

                PlayOffSound();
            }
            else if (value < 0)
            {
                // A negative count is set back to zero through the setter, which treats it as the
                // last body leaving.
                Contacts = 0;
                return;
            }

            // Counts in between, for example 2 to 1, only store the new value without events.
            _Contacts = value;
        }
    }

    private void Awake()
    {
        Anim = GetComponent<Animator>();
    }

    private void PlayOnSound()
    {
        PlaySound(OnSound);
    }

    private void PlayOffSound()
    {
        PlaySound(OffSound);
    }

    private void PlaySound(AudioSource sound)
    {
        sound.Play();
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        Contacts++;
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        Contacts--;
    }    
}
