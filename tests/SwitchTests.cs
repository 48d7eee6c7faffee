/*
 * Drives a WeightedSwitch by sending it collision messages directly, then checks what follows: the
 * Pressed animator flag, the on and off sounds, the SwitchToggled event, the sprite on an
 * ActivatedSpriteSwap, and an ActivatedPlatform that rises to its target, carries a creature
 * inside its trigger and goes back down when released.
 */
using UnityEngine;
using Xunit;

public class SwitchTests : SceneTest
{
    [Fact]
    public void PlateDrivesTheLiftAndItsRiderAndTheSprite()
    {
        var plate = Add<WeightedSwitch>();
        var anim = plate.gameObject.AddComponent<Animator>();
        plate.OnSound = Add<AudioSource>();
        plate.OffSound = Add<AudioSource>();
        int toggles = 0;
        plate.SwitchToggled += (sender, args) => toggles++;
        var lift = Add<ActivatedPlatform>();
        lift.Switch = plate;
        lift.ActivatedPosition = new GameObject("Top").transform;
        lift.ActivatedPosition.position = new Vector3(0, 4.5f, 0);
        // The lift starts at z 1 and is expected to keep that z at the top, even though the target
        // has z 0.
        lift.transform.position = new Vector3(0, 0, 1);
        var lamp = Add<ActivatedSpriteSwap>();
        lamp.Switch = plate;
        lamp.OnSprite = new Sprite();
        lamp.OffSprite = new Sprite();
        var rider = AddCreature(ColorFlags.RedSpectrum);
        var crate = Add<BoxCollider2D>();
        Engine.Step(.5f);

        lift.SendMessage("OnTriggerEnter2D", rider.GetComponent<Collider2D>());
        lift.SendMessage("OnTriggerEnter2D", crate);
        plate.SendMessage("OnCollisionEnter2D", new Collision2D());
        // Two bodies are now on the plate, and the second enter must not raise SwitchToggled
        // again.
        plate.SendMessage("OnCollisionEnter2D", new Collision2D());
        Assert.True(anim.GetBool("Pressed"));
        Assert.True(plate.OnSound.isPlaying);
        Assert.Equal(1, toggles);
        Assert.Same(lamp.OnSprite, lamp.GetComponent<SpriteRenderer>().sprite);
        for (int i = 0; i < 4; i++)
            Engine.Step(.5f);
        Assert.Equal(new Vector3(0, 4.5f, 1), lift.transform.position);
        Assert.Equal(4.5f, rider.transform.position.y);
        // The crate entered the trigger too but is not a creature, so it stays at 0 while the
        // rider rises with the lift.
        Assert.Equal(0, crate.transform.position.y);

        lift.SendMessage("OnTriggerExit2D", rider.GetComponent<Collider2D>());
        // With one of the two bodies gone, the plate stays pressed and no toggle fires.
        plate.SendMessage("OnCollisionExit2D", new Collision2D());
        Assert.Equal(1, toggles);
        plate.SendMessage("OnCollisionExit2D", new Collision2D());
        Assert.False(anim.GetBool("Pressed"));
        Assert.True(plate.OffSound.isPlaying);
        Assert.Same(lamp.OffSprite, lamp.GetComponent<SpriteRenderer>().sprite);
        Engine.Step(.5f);
        // Half a second after release the lift is expected at y 2, while the rider, already out of
        // the trigger, stays at 4.5.
        Assert.Equal(2, lift.transform.position.y);
        Assert.Equal(4.5f, rider.transform.position.y);

        plate.SendMessage("OnCollisionEnter2D", new Collision2D());
        for (int i = 0; i < 4; i++)
            Engine.Step(.5f);
        Assert.Equal(4.5f, lift.transform.position.y);

        plate.SendMessage("OnCollisionExit2D", new Collision2D());
        plate.SendMessage("OnCollisionExit2D", new Collision2D());
        for (int i = 0; i < 5; i++)
            Engine.Step(.5f);
        Assert.False(anim.GetBool("Pressed"));
        Assert.Equal(0, lift.transform.position.y);
    }
}
