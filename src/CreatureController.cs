/*
 * Reads keyboard input each frame to move the parent Rigidbody2D: A and D set horizontal speed,
 * slower while FeetCollider reports no ground, and Space adds an upward jump when grounded.
 */
using UnityEngine;

public class CreatureController : MonoBehaviour
{
    public float MoveSpeed = 4;
    public float AirbornSpeed = 1;
    public float JumpForce = 5;

    public FeetCollider Feet;

    private Rigidbody2D RB;
    private Animator Anim;

    private void Start()
    {
        RB = GetComponentInParent<Rigidbody2D>();
        Anim = GetComponentInParent<Animator>();
    }

    private void Update()
    {
        Move();

        Jump();
    }

    private void Move()
    {
        Vector2 direction = Vector2.zero;

        if (Input.GetKey(KeyCode.A))
        {
            direction += Vector2.left;
        }
        if (Input.GetKey(KeyCode.D))
        {
            // Pressing A and D together cancels out.
            direction += Vector2.right;
        }

        var currentSpeed = MoveSpeed;

        if (!Feet.IsGrounded)
            currentSpeed = AirbornSpeed;

        // Horizontal velocity is replaced each frame, so releasing the keys stops the creature at
        // once, while vertical velocity from gravity or jumps is kept.
        Vector2 newVelocity = new Vector2(direction.x * currentSpeed, RB.velocity.y);

        RB.velocity = newVelocity;

        if (RB.velocity != Vector2.zero && Feet.IsGrounded)
        {
            Anim.SetBool("Moving", true);
        }
        else
            Anim.SetBool("Moving", false);
    }


    private void Jump()
    {
        if (Input.GetKeyDown(KeyCode.Space) && Feet.IsGrounded)
        {
            // Adds to the current vertical velocity rather than replacing it.
            RB.velocity += Vector2.up * JumpForce;
        }
    }
}
