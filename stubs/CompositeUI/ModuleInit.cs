// Stands in for Microsoft's Composite UI Application Block (CAB): the class of a module assembly
// that the module loader builds in the root work item and then calls Load on.
namespace Microsoft.Practices.CompositeUI
{
    public class ModuleInit
    {
        public virtual void Load()
        {
        }
    }
}
