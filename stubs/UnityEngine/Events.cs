// A stand-in for the Unity engine's events, wired in code as a scene's inspector would.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            Listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (var call in Listeners.ToArray())
            {
                call();
            }
        }
    }
}
