/*
 * Vector3 variable asset, created from the Scriptable Architecture Variables menu.
 */
using UnityEngine;

namespace Lorsavel.DynamicVariables.Variables
{
    [CreateAssetMenu(menuName = "Scriptable Architecture/Variables/Vector3", order = 20)]
    public class Vector3Variable : BaseVariable<Vector3>
    {
    }
}
