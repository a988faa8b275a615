namespace Renralio.Cab.Interface
{
    /// <summary>
    /// The product key of this install, put by the shell into the root work item's items as
    /// "ProductKey". No licence key is entered or validated on this install, so it runs as a trial
    /// that covers a fixed number of computers.
    /// </summary>
    public class RenralioProductKey
    {
        private const int TrialAssetCount = 5;

        /// <summary>
        /// True while no licence key has been validated, which is always the case here.
        /// </summary>
        public bool IsTrial
        {
            get { return true; }
        }

        /// <summary>
        /// The number of computers the key covers.
        /// </summary>
        public int AssetCount
        {
            get { return TrialAssetCount; }
        }
    }
}
