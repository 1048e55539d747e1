/*
 * Component that hands its owner a private IntVariable copy via the Int Instancer menu.
 */
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    [AddComponentMenu("Scriptable Architecture/Int Instancer")]
    public class IntVariableInstancer : BaseVariableInstancer<IntVariable>
    {
    }
}
