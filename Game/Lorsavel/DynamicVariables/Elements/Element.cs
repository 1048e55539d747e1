/*
 * Data-free ScriptableObject asset type that can be created from the editor's Create menu.
 */
using UnityEngine;

namespace Lorsavel.DynamicVariables.Elements
{
    [CreateAssetMenu(fileName = "Element", menuName = "Scriptable Architecture/Variables/Element", order = -20)]
    public class Element : ScriptableObject
    {
    }
}
