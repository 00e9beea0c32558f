using System;
using Nokia.Omsi.Data;

namespace Nokia.Omsi
{
    /// <summary>
    /// This delegate handles the progress events of the module.
    /// </summary>
    /// <param name="actionID">The action identifier which can be used to stop an action.</param>
    /// <param name="progressReportData">The progress report data.</param>
    /// <param name="handler">The event handler.</param>
    public delegate void ProgressDelegate(Guid actionID, ProgressReport progressReportData, EventHandler<ProgressEventArgs> handler);
}
