/*
 * Component that hands its owner a private BoolVariable copy via the Bool Instancer menu.
 */
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    [AddComponentMenu("Scriptable Architecture/Bool Instancer")]
    public class BoolVariableInstancer : BaseVariableInstancer<BoolVariable>
    {
    }
}
