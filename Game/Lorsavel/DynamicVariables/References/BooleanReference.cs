/*
 * Serializable bool reference backed by a field, BoolVariable asset, or instancer.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class BooleanReference : BaseReference<bool, BoolVariable, BoolVariableInstancer> { }
}
