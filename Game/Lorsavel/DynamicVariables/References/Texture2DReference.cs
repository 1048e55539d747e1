/*
 * Serializable Texture2D reference backed by a field, Texture2DVariable asset, or instancer
 * component.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;
using UnityEngine;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class Texture2DReference : BaseReference<Texture2D, Texture2DVariable, Texture2DVariableInstancer> { }
}
