/*
 * ScriptableObject variables keeping a serialized starting value apart from a runtime value. Reads
 * and the implicit conversion return the runtime value; every set and every Clear raise
 * OnValueUpdate, and each deserialization calls Clear, resetting the runtime value to the start.
 */
using System;
using UnityEngine;

namespace Lorsavel.DynamicVariables.Variables
{
    public abstract class BaseVariable : ScriptableObject
    {
        string _developerDescription;

        [NonSerialized]
        internal bool debugMode;

        public abstract void Clear();
    }

    public abstract class BaseVariable<T> : BaseVariable, ISerializationCallbackReceiver
    {
        [SerializeField] T _value;
        T _runtimeValue;
        
        public event Action<T> OnValueUpdate;

        public T Value
        {
            get => _runtimeValue;
            set
            {
                _runtimeValue = value;
                OnValueUpdate?.Invoke(_runtimeValue);
            }
        }

        public void OnAfterDeserialize() => Clear();

        public void OnBeforeSerialize() { }

        /// <summary>
        /// Example: with a serialized value of 5 and a runtime value of 8, Clear sets it back to 5
        /// and listeners receive 5.
        /// </summary>
        public override void Clear()
        {
            _runtimeValue = _value;
            OnValueUpdate?.Invoke(_runtimeValue);
        }

        public static implicit operator T(BaseVariable<T> variable)
            => variable._runtimeValue;
    }
}
