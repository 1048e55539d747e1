/*
 * Component that hands its owner a private StringVariable copy via the String Instancer menu.
 */
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    [AddComponentMenu("Scriptable Architecture/String Instancer")]
    public class StringVariableInstancer : BaseVariableInstancer<StringVariable>
    {
    }
}
