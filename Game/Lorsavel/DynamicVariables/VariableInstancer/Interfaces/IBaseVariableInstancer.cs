/*
 * Exposes the per-object variable copy; covariant T lets it serve as a less derived type.
 */
namespace Lorsavel.DynamicVariables.VariableInstancer.Interfaces
{
    public interface IBaseVariableInstancer<out T>
    {
        T Instance { get; }
    }
}
