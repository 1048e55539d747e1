/*
 * Float variable asset, created from the Scriptable Architecture Variables menu.
 */
using UnityEngine;

namespace Lorsavel.DynamicVariables.Variables
{
    [CreateAssetMenu(menuName = "Scriptable Architecture/Variables/Float")]
    public class FloatVariable : BaseVariable<float>
    {
    }
}
