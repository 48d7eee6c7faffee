/*
 * Counts overlapping trigger contacts under a creature's feet and reports grounded while at least
 * one remains.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class FeetCollider : MonoBehaviour
{
    public bool IsGrounded => Contacts >= 1;

    private int Contacts = 0;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        Contacts++;
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        Contacts--;
    }
}
