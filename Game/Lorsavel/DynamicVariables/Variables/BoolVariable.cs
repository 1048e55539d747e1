/*
 * Bool variable asset, created from the Scriptable Architecture Variables menu.
 */
using UnityEngine;

namespace Lorsavel.DynamicVariables.Variables
{
    [CreateAssetMenu(menuName = "Scriptable Architecture/Variables/Bool")]
    public class BoolVariable : BaseVariable<bool>
    {
    }
}
