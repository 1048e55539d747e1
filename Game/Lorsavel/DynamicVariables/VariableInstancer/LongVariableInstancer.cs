/*
 * Component giving its owner a private LongVariable copy; it has no custom component-menu entry.
 */
using Lorsavel.DynamicVariables.Variables;

namespace Lorsavel.DynamicVariables.VariableInstancer
{
    public class LongVariableInstancer : BaseVariableInstancer<LongVariable>
    {
    }
}
