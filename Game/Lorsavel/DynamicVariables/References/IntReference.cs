/*
 * Serializable int reference backed by a field, IntVariable asset, or instancer.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class IntReference : BaseReference<int, IntVariable, IntVariableInstancer> { }
}
