/*
 * Serializable Vector2 reference backed by a field, Vector2Variable asset, or instancer component.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;
using UnityEngine;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class Vector2Reference : BaseReference<Vector2, Vector2Variable, Vector2VariableInstancer> { }
}
