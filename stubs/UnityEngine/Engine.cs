// A stand-in for the Unity engine: its frame loop, coroutines, time and key input.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Coroutine> Routines = new List<Coroutine>();
        internal static int Frame;

        /// <summary>
        /// Awake on behaviours not yet awoken, Start on enabled ones not yet started, Update on the
        /// enabled ones, then the coroutines and a pending scene load.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Frame++;
            Time.deltaTime = deltaTime;
            Input.NextFrame();

            foreach (var behaviour in Behaviours().Where(b => !b.Awoken))
            {
                behaviour.Awoken = true;
                behaviour.Call("Awake");
            }
            foreach (var behaviour in Behaviours().Where(b => !b.Started))
            {
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.Started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (var behaviour in Behaviours().Where(b => b.Started))
            {
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.Call("Update");
                }
            }
            foreach (var routine in Routines.ToArray())
            {
                if (Routines.Contains(routine))
                {
                    routine.Tick();
                }
            }

            SceneManager.EndOfFrame();
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Components).OfType<MonoBehaviour>().ToList();
        }
    }

    public sealed class Coroutine(MonoBehaviour owner, IEnumerator body)
    {
        internal readonly MonoBehaviour Owner = owner;
        private float SecondsLeft;
        private int YieldFrame;

        internal void Resume()
        {
            Engine.Routines.Remove(this);
            if (body.MoveNext())
            {
                SecondsLeft = body.Current is WaitForSeconds wait ? wait.seconds : 0;
                YieldFrame = Engine.Frame;
                Engine.Routines.Add(this);
            }
        }

        /// <summary>
        /// At the end of a frame: WaitForEndOfFrame or null resumes now, WaitForSeconds once its
        /// time has passed in the frames after the yield.
        /// </summary>
        internal void Tick()
        {
            if (Engine.Frame > YieldFrame)
            {
                SecondsLeft -= Time.deltaTime;
            }
            if (SecondsLeft <= 0)
            {
                Resume();
            }
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    public sealed record WaitForSeconds(float seconds);

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        A,
        D,
        R,
        Space,
        LeftAlt,
        LeftShift
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> Pressed = new HashSet<KeyCode>();
        private static HashSet<KeyCode> Down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return Held.Contains(key);
        }

        /// <summary>
        /// True only in the first frame after the key was pressed.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Down.Contains(key);
        }

        /// <summary>
        /// The host's part: a key pressed or released between frames.
        /// </summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && Held.Add(key))
            {
                Pressed.Add(key);
            }
            else if (!pressed)
            {
                Held.Remove(key);
                Pressed.Remove(key);
            }
        }

        internal static void NextFrame()
        {
            Down = new HashSet<KeyCode>(Pressed);
            Pressed.Clear();
        }
    }
}
