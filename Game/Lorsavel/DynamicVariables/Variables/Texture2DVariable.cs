/*
 * Texture2D variable asset, created from the Scriptable Architecture Variables menu.
 */
using UnityEngine;

namespace Lorsavel.DynamicVariables.Variables
{
    [CreateAssetMenu(menuName = "Scriptable Architecture/Variables/Texture2D", order = 20)]
    public class Texture2DVariable: BaseVariable<Texture2D>
    {
    }
}
