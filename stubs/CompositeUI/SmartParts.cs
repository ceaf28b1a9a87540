// Stand-in for the Composite UI Application Block (CAB, Microsoft.Practices.CompositeUI.SmartParts):
// the workspace contract.
namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>
    /// A place that shows smart parts.
    /// </summary>
    public interface IWorkspace
    {
        void Show(object smartPart);
    }
}
