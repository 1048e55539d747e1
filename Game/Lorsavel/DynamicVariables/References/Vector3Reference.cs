/*
 * Serializable Vector3 reference backed by a field, Vector3Variable asset, or instancer component.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;
using UnityEngine;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class Vector3Reference : BaseReference<Vector3, Vector3Variable, Vector3VariableInstancer> { }
}
