/*
 * Serializable long reference backed by a field, LongVariable asset, or instancer.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class LongReference : BaseReference<long, LongVariable, LongVariableInstancer> { }
}
