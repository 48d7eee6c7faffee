using UnityEngine;
using Xunit;

public class CreatureTests : SceneTest
{
    [Fact]
    public void ClickingACreatureSelectsOnlyIt()
    {
        AddColorManager();
        var lamp = Add<ColorObjBasic>();
        lamp.Colors = new ColorFlags(true, false, true);
        lamp.LerpDuration = 0;
        var red = AddCreature(ColorFlags.RedSpectrum);
        var blue = AddCreature(ColorFlags.BlueSpectrum);
        Engine.Step(.1f);

        red.SendMessage("OnMouseDown");
        blue.SendMessage("OnMouseDown");
        Engine.Step(.1f);

        Assert.True(blue.GetComponentInChildren<CreatureController>().enabled);
        Assert.True(blue.GetComponent<Animator>().GetBool("Selected"));
        Assert.False(red.GetComponentInChildren<CreatureController>().enabled);
        Assert.Equal(new Color(.1f, .1f, .8f, 1), lamp.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void SelectedCreatureWalksAndJumpsFromTheGround()
    {
        AddColorManager();
        var creature = AddCreature(ColorFlags.RedSpectrum);
        var body = creature.GetComponent<Rigidbody2D>();
        var anim = creature.GetComponent<Animator>();
        var feet = creature.GetComponentInChildren<FeetCollider>();
        var ground = Add<BoxCollider2D>();
        Engine.Step(.1f);

        Input.SetKey(KeyCode.D, true);
        Engine.Step(.1f);
        Assert.Equal(Vector2.zero, body.velocity);

        creature.SendMessage("OnMouseDown");
        feet.SendMessage("OnTriggerEnter2D", ground);
        feet.SendMessage("OnTriggerEnter2D", ground);
        feet.SendMessage("OnTriggerExit2D", ground);
        Engine.Step(.1f);
        Assert.Equal(new Vector2(4, 0), body.velocity);
        Assert.True(anim.GetBool("Moving"));

        Input.SetKey(KeyCode.A, true);
        Engine.Step(.1f);
        Assert.Equal(Vector2.zero, body.velocity);
        Assert.False(anim.GetBool("Moving"));

        Input.SetKey(KeyCode.D, false);
        Input.SetKey(KeyCode.Space, true);
        Engine.Step(.1f);
        Engine.Step(.1f);
        Assert.Equal(new Vector2(-4, 5), body.velocity);

        feet.SendMessage("OnTriggerExit2D", ground);
        Input.SetKey(KeyCode.Space, false);
        Input.SetKey(KeyCode.Space, true);
        Engine.Step(.1f);
        Assert.Equal(new Vector2(-1, 5), body.velocity);
        Assert.False(anim.GetBool("Moving"));
    }
}
