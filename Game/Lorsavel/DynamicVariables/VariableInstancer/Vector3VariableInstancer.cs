/*
 * Component that hands its owner a private Vector3Variable copy via the Vector3 Instancer menu.
 */
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    [AddComponentMenu("Scriptable Architecture/Vector3 Instancer")]
    public class Vector3VariableInstancer : BaseVariableInstancer<Vector3Variable>
    {
    }
}
