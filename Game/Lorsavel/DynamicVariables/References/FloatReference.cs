/*
 * Serializable float reference backed by a field, FloatVariable asset, or instancer.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class FloatReference : BaseReference<float, FloatVariable, FloatVariableInstancer> { }
}
