using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// Adds no behaviour of its own; everything comes from RenralioWorkItem.
    /// </summary>
    public class PoliciesWorkItem : RenralioWorkItem
    {
        public PoliciesWorkItem() : base()
        {
        }
    }
}
