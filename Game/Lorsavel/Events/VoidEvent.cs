using System;
using UnityEngine;

namespace Lorsavel.Events.Events
{
    /// <summary>
    /// Event asset with no payload; Raise calls every listener subscribed to it.
    /// </summary>
    [CreateAssetMenu(menuName = "Scriptable Architecture/Events/Void")]
    public class VoidEvent : ScriptableObject
    {
        public event Action OnRaise;

        public void Raise() => OnRaise?.Invoke();
    }
}
