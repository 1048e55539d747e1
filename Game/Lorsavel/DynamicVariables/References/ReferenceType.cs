/*
 * Selects the store BaseReference uses: own field, shared asset, or instancer copy.
 */
namespace Lorsavel.DynamicVariables.References
{
    public enum ReferenceType
    {
        Local    = 0,
        Shared   = 1,
        Instanced = 2,
    }
}
