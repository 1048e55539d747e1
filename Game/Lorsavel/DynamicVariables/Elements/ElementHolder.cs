/*
 * Component holding an Inspector-assigned list of Element assets; the getter returns that same
 * list object, so callers can modify it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Lorsavel.DynamicVariables.Elements
{
    public class ElementHolder : MonoBehaviour
    {
        [SerializeField] protected List<Element> _elements;
        public List<Element> Elements => _elements;
    }
}
