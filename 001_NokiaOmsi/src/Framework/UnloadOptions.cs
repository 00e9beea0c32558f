using System;

namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// These options are used to specify Unload options.
    /// </summary>
    [Flags]
    public enum UnloadOptions
    {
        /// <summary>
        /// No Options
        /// </summary>
        None = 0,

        /// <summary>
        /// Health Monitor Client should exit immediately after Health Monitor Service has exited.
        /// </summary>
        NoWait = 8
    }
}
