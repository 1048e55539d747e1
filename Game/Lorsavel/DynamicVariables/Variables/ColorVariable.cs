/*
 * Color variable asset, created from the Scriptable Architecture Variables menu.
 */
using UnityEngine;

namespace Lorsavel.DynamicVariables.Variables
{
    [CreateAssetMenu(menuName = "Scriptable Architecture/Variables/Color", order = 20)]
    public class ColorVariable : BaseVariable<Color>
    {
    }
}
