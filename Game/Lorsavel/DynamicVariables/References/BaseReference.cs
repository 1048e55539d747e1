/*
 * Serializable value holder that lets an Inspector field choose where its value lives: a local
 * field, a shared variable asset, or a per-object instancer component. The referenceType field
 * picks the store, and Value, OnValueUpdate and the implicit conversion route to that store on
 * every access. Only the store matching referenceType needs to be assigned. Using Value or the
 * event while the matching object is unassigned fails with a null reference.
 */
using System;
using Lorsavel.DynamicVariables.VariableInstancer.Interfaces;
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public abstract class BaseReference<TVariable, TScriptableVariable, TInstancer>
        where TScriptableVariable : BaseVariable<TVariable>
        where TInstancer : IBaseVariableInstancer<TScriptableVariable>
    {
        [SerializeField]
        internal ReferenceType referenceType;
        
        [SerializeField]
        internal TVariable localValue;
        
        [SerializeField]
        internal TScriptableVariable sharedValue;
        
        [SerializeField]
        internal TInstancer instancedValue;

        public ReferenceType Type => referenceType;

        /// <summary>
        /// Listener list used only in Local mode; Shared and Instanced subscriptions go straight to
        /// the variable object, so this stays empty for them.
        /// </summary>
        event Action<TVariable> _onValueUpdate;
        public event Action<TVariable> OnValueUpdate
        {
            // Subscribe and unsubscribe while referenceType is unchanged: each accessor picks its
            // target from the current type, so a removal after switching type goes to a different
            // event and leaves the original handler attached.
            add
            {
                switch (Type)
                {
                    case ReferenceType.Local:
                        _onValueUpdate += value;
                        break;
                    case ReferenceType.Shared:
                        sharedValue.OnValueUpdate += value;
                        break;
                    case ReferenceType.Instanced:
                        instancedValue.Instance.OnValueUpdate += value;
                        break;
                    
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            remove
            {
                switch (Type)
                {
                    case ReferenceType.Local:
                        _onValueUpdate -= value;
                        break;
                    case ReferenceType.Shared:
                        sharedValue.OnValueUpdate -= value;
                        break;
                    case ReferenceType.Instanced:
                        instancedValue.Instance.OnValueUpdate -= value;
                        break;
                    
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public TVariable Value
        {
            // Instanced mode reads through the instancer's Instance, which creates the runtime
            // copy on first access.
            get => Type switch
                {
                    ReferenceType.Local => localValue,
                    ReferenceType.Shared => sharedValue.Value,
                    ReferenceType.Instanced => instancedValue.Instance.Value,
                    _ => throw new ArgumentOutOfRangeException()
                };
            set
            {
                switch (Type)
                {
                    // Local mode raises the event itself, on every assignment even when the value
                    // is unchanged; shared and instanced stores raise their own event inside the
                    // variable's setter.
                    case ReferenceType.Local:
                        localValue = value;
                        _onValueUpdate?.Invoke(localValue);
                        break;
                    case ReferenceType.Shared:
                        sharedValue.Value = value;
                        break;
                    case ReferenceType.Instanced:
                        instancedValue.Instance.Value = value;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }


        /// <summary>
        /// Lets a reference stand in for a plain value, e.g. an IntReference in Local mode holding
        /// 3 converts to 3; converting a null reference throws.
        /// </summary>
        public static implicit operator TVariable(BaseReference<TVariable, TScriptableVariable, TInstancer> reference)
            => reference.Value;
    }
}
