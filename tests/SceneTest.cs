/*
 * Base for the tests: its constructor releases every key and loads scene 0 before each test, and
 * its helpers build GameObjects named after their component, optionally parented, with the extra
 * components those scripts are given in the tests.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts each test from an empty scene with no key held, and lays objects out as a scene does.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
            Input.SetKey(key, false);
        SceneManager.LoadScene(0);
        Engine.Step(0);
    }

    protected static T Add<T>(Transform parent = null) where T : Component
    {
        var obj = new GameObject(typeof(T).Name);
        obj.transform.parent = parent;
        return obj.AddComponent<T>();
    }

    protected static ColorManager AddColorManager()
    {
        // A GameStateManager is also created on its own object, and the manager gets an
        // AudioSource for ColorChangeSound.
        var manager = Add<ColorManager>();
        manager.ColorChangeSound = manager.gameObject.AddComponent<AudioSource>();
        Add<GameStateManager>();
        return manager;
    }

    protected static Creature AddCreature(ColorFlags sees)
    {
        var creature = Add<Creature>();
        creature.gameObject.AddComponent<Rigidbody2D>();
        creature.gameObject.AddComponent<Animator>();
        creature.gameObject.AddComponent<BoxCollider2D>();
        creature.VisibleColors = sees;
        // The controller is a child of the creature, and the feet are a child of the controller.
        var controller = Add<CreatureController>(creature.transform);
        controller.Feet = Add<FeetCollider>(controller.transform);
        return creature;
    }
}
