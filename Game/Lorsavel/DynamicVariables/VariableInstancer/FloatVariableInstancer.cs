/*
 * Component that hands its owner a private FloatVariable copy via the Float Instancer menu.
 */
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    [AddComponentMenu("Scriptable Architecture/Float Instancer")]
    public class FloatVariableInstancer : BaseVariableInstancer<FloatVariable>
    {
    }
}
