using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

public class ColorObjectTests : SceneTest
{
    [Fact]
    public void ColourObjectsTurnOnWhereTheSpectrumOverlaps()
    {
        var sprite = Add<ColorObjBasic>();
        var camera = Add<CameraColorObj>();
        var door = Add<ColorDoor>();
        door.gameObject.AddComponent<SpriteRenderer>();
        var doorCollider = door.gameObject.AddComponent<BoxCollider2D>();
        var toggle = Add<ColorObjToggle>();
        toggle.ToggleObject = new GameObject("Shown");
        var inverted = Add<ColorObjToggle>();
        inverted.ToggleObject = new GameObject("Hidden");
        inverted.InvertToggle = true;
        var crate = Add<ColorPhysicsObj>();
        crate.gameObject.AddComponent<SpriteRenderer>();
        var crateBody = crate.GetComponent<Rigidbody2D>();
        var trigger = Add<ColorObjEvent>();
        trigger.Event = new UnityEvent();
        int fired = 0;
        trigger.Event.AddListener(() => fired++);
        var all = new ColorObject[] { sprite, camera, door, toggle, inverted, crate, trigger };
        foreach (var obj in all)
            obj.Colors = new ColorFlags(true, true, false);
        camera.LerpDuration = 0;
        Engine.Step(.5f);

        var desaturated = new Color(.1f, .1f, .1f, 1);
        Assert.Equal(desaturated, sprite.GetComponent<SpriteRenderer>().color);
        Assert.Equal(desaturated, camera.GetComponent<Camera>().backgroundColor);
        Assert.False(doorCollider.enabled);
        Assert.False(toggle.ToggleObject.activeSelf);
        Assert.True(inverted.ToggleObject.activeSelf);
        Assert.Equal(50, crateBody.mass);

        foreach (var obj in all)
            obj.VisibleSpectrum = ColorFlags.GreenSpectrum;
        var green = new Color(.1f, .8f, .1f, 1);
        Assert.Equal(.45f, sprite.GetComponent<SpriteRenderer>().color.g, 3);
        Assert.Equal(green, camera.GetComponent<Camera>().backgroundColor);
        Engine.Step(.5f);
        Engine.Step(.5f);
        Assert.Equal(green, sprite.GetComponent<SpriteRenderer>().color);
        Assert.True(doorCollider.enabled);
        Assert.True(toggle.ToggleObject.activeSelf);
        Assert.False(inverted.ToggleObject.activeSelf);
        Assert.Equal(1, crateBody.mass);
        Assert.Equal(1, fired);

        foreach (var obj in all)
            obj.VisibleSpectrum = ColorFlags.BlueSpectrum;
        Assert.False(doorCollider.enabled);
        Assert.Equal(50, crateBody.mass);
        Assert.Equal(1, fired);
    }

    [Fact]
    public void ColorManagerPushesToTheObjectsFoundAtAwake()
    {
        var manager = AddColorManager();
        var toggle = Add<ColorObjToggle>();
        toggle.Colors = ColorFlags.RedSpectrum;
        toggle.ToggleObject = new GameObject("Shown");
        Engine.Step(.1f);
        var otherSound = Add<AudioSource>();

        manager.SetColors(ColorFlags.RedSpectrum, otherSound);
        Assert.True(otherSound.isPlaying);
        Assert.False(manager.ColorChangeSound.isPlaying);
        Assert.True(toggle.ToggleObject.activeSelf);

        var blue = ColorFlags.BlueSpectrum;
        manager.ColorsEnabled = blue;
        Assert.True(manager.ColorChangeSound.isPlaying);
        Assert.False(toggle.ToggleObject.activeSelf);

        toggle.ToggleObject.SetActive(true);
        manager.ColorsEnabled = blue;
        Assert.True(toggle.ToggleObject.activeSelf);
        manager.SetColors(blue);
        Assert.False(toggle.ToggleObject.activeSelf);

        manager.SetColors(ColorFlags.RedSpectrum);
        manager.DisableAllColors();
        Assert.False(toggle.ToggleObject.activeSelf);
    }

    [Fact]
    public void OnlyTheSelectedCreatureCompletesTheLevelAtTheDoor()
    {
        AddColorManager();
        var door = Add<ColorDoor>();
        door.gameObject.AddComponent<SpriteRenderer>();
        door.gameObject.AddComponent<BoxCollider2D>();
        door.Colors = ColorFlags.RedSpectrum;
        door.LerpDuration = 0;
        door.XSpriteObj = new GameObject("X");
        var selected = AddCreature(ColorFlags.RedSpectrum);
        var other = AddCreature(ColorFlags.RedSpectrum);
        Engine.Step(.1f);
        selected.SendMessage("OnMouseDown");

        door.SendMessage("OnTriggerEnter2D", Add<BoxCollider2D>());
        Assert.True(door.XSpriteObj.activeInHierarchy);

        door.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
        Engine.Step(.1f);
        Assert.False(door.XSpriteObj.activeInHierarchy);
        Assert.Equal(Color.white, door.GetComponent<SpriteRenderer>().color);
        Assert.True(door.gameObject.activeInHierarchy);

        door.SendMessage("OnTriggerEnter2D", selected.GetComponent<Collider2D>());
        Engine.Step(.1f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.False(door.gameObject.activeInHierarchy);
    }
}
