/*
 * Serializable string reference backed by a field, StringVariable asset, or instancer component.
 */
using System;
using Lorsavel.DynamicVariables.Variables;
using Lorsavel.DynamicVariables.VariableInstancer;

namespace Lorsavel.DynamicVariables.References
{
    [Serializable]
    public class StringReference : BaseReference<string, StringVariable, StringVariableInstancer> { }
}
