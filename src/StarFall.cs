/*
 * Holds a body weightless until Left Shift is pressed, then after WaitTime seconds sets its
 * gravity scale to GravityPull so it falls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StarFall : MonoBehaviour
{
    public float GravityPull = 1;
    public float WaitTime = 2;
    private Rigidbody2D RB;

    void Start()
    {
        RB = GetComponent<Rigidbody2D>();
        RB.gravityScale = 0f;
    }

    private void Update()
    {
        if(Input.GetKey(KeyCode.LeftShift))
        StartCoroutine(CrashingStars());
    }

    public IEnumerator CrashingStars()
    {
        yield return new WaitForSeconds(WaitTime);
        RB.gravityScale = GravityPull; 
    }
}
