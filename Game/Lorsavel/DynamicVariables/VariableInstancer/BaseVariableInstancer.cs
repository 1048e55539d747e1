/*
 * Component giving one object its own runtime copy of a variable asset. Instance lazily clones
 * _baseData, or creates an empty variable when none is assigned, caches it, and OnDestroy destroys
 * it with the component.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer.Interfaces;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    public abstract class BaseVariableInstancer<T> : MonoBehaviour, IBaseVariableInstancer<T> where T : BaseVariable
    {
        [SerializeField] protected T _baseData;

        string _developerDescription;

        [NonSerialized] T _instance;

        void OnDestroy()
        {
            Destroy(_instance);
            _instance = default;
        }

        T IBaseVariableInstancer<T>.Instance
        {
            get
            {
                // Unity's object bool test is false for destroyed objects, so a copy destroyed
                // elsewhere is rebuilt on next access.
                if (_instance)
                {
                    return _instance;
                }

                _instance = _baseData 
                    ? SetupHideFlags(Instantiate(_baseData)) 
                    : SetupHideFlags(ScriptableObject.CreateInstance<T>());
                
                return _instance;
            }
        }

        T SetupHideFlags(T @object)
        {
            // Keeps the copy out of saved scenes, assets and builds, blocks Inspector edits, and
            // stops unused-asset unloading from freeing it.
            @object.hideFlags =
                HideFlags.NotEditable 
                | HideFlags.DontSave
                | HideFlags.DontSaveInEditor
                | HideFlags.DontSaveInBuild
                | HideFlags.DontUnloadUnusedAsset;

            return @object;
        }
    }
}
