using System;

namespace Renralio.AuditWizard.Network
{
    /// <summary>
    /// Data of a selection in the network tree.
    /// </summary>
    public class TreeSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// The kind of item a selected node stands for.
        /// </summary>
        public enum ITEMTYPE
        {
            NONE
        }
    }
}
