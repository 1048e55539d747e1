/*
 * Vector2 variable asset, created from the Scriptable Architecture Variables menu.
 */
using UnityEngine;

namespace Lorsavel.DynamicVariables.Variables
{
    [CreateAssetMenu(menuName = "Scriptable Architecture/Variables/Vector2", order = 20)]
    public class Vector2Variable : BaseVariable<Vector2>
    {
    }
}
