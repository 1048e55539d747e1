/*
 * Component that hands its owner a private Texture2DVariable copy via the Texture2D Instancer
 * menu.
 */
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    [AddComponentMenu("Scriptable Architecture/Texture2D Instancer")]
    public class Texture2DVariableInstancer: BaseVariableInstancer<Texture2DVariable>
    {
    }
}
