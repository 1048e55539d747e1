/*
 * Component that hands its owner a private Vector2Variable copy via the Vector2 Instancer menu.
 */
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    [AddComponentMenu("Scriptable Architecture/Vector2 Instancer")]
    public class Vector2VariableInstancer : BaseVariableInstancer<Vector2Variable>
    {
    }
}
