/*
 * Component that hands its owner a private ColorVariable copy via the Color Instancer menu.
 */
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    [AddComponentMenu("Scriptable Architecture/Color Instancer")]
    public class ColorVariableInstancer : BaseVariableInstancer<ColorVariable>
    {
    }
}
