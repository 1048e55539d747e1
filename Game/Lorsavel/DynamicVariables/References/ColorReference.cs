/*
 * Serializable Color reference backed by a field, ColorVariable asset, or instancer.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;
using UnityEngine;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class ColorReference : BaseReference<Color, ColorVariable, ColorVariableInstancer> { }
}
