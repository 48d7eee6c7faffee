/*
 * Moves a platform between its starting position and ActivatedPosition as its switch turns on or
 * off, and carries creatures inside its trigger along with it. Each toggle starts a new move from
 * wherever the platform currently is, at TravelSpeed units per second.
 */
using System.Collections;
using UnityEngine;

public class ActivatedPlatform : ActivatedObj
{
    public float TravelSpeed = 2.5f;

    private Vector3 Velocity = Vector2.zero;

    public Transform ActivatedPosition;
    private Vector2 StartPosition;

    private void Awake()
    {
        StartPosition = transform.position;
    }

    protected override void SetActive(bool value)
    {
        // Cancels any move in progress, so a quick toggle reverses from the current spot instead
        // of running two moves at once.
        StopAllCoroutines();

        if (value)
        {
            StartCoroutine(Move(transform.position, ActivatedPosition.position));
        }
        else if (!value)
        {
            StartCoroutine(Move(transform.position, StartPosition));
        }
    }

    IEnumerator Move(Vector2 start, Vector2 end)
    {
        Vector2 moveDistance = end - start;
        Vector2 moveDir = moveDistance.normalized;

        // For example, 5 units at 2.5 per second gives a 2 second move.
        float duration = moveDistance.magnitude / TravelSpeed;

        float timer = 0;

        while (timer < duration)
        {
            timer += Time.deltaTime;

            Velocity = moveDir * TravelSpeed * Time.deltaTime;
            transform.position += Velocity;
            yield return new WaitForEndOfFrame();
        }

        // Snaps to the exact target, keeping the current z.
        transform.position = new Vector3(end.x, end.y, transform.position.z);
        Velocity = Vector2.zero;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        var creature = collision.GetComponent<Creature>();

        if (creature != null)
        {
            // Parenting makes the creature inherit the platform's movement while it overlaps the
            // trigger.
            creature.transform.parent = transform;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        var creature = collision.GetComponent<Creature>();

        if (creature != null)
        {
            creature.transform.parent = null;
        }
    }
}
