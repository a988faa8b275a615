namespace Renralio.Cab.Interface
{
    /// <summary>
    /// A view of a module: its explorer view (left pane), a tab view (main pane) or its settings
    /// page.
    /// </summary>
    public interface IRenralioView
    {
        /// <summary>
        /// The work item the view was built in.
        /// </summary>
        RenralioWorkItem WorkItem { get; }

        /// <summary>
        /// Shows the current data again.
        /// </summary>
        void RefreshView();
    }
}
