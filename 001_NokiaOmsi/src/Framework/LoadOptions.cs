using System;

namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// These options are used to specify Load options.
    /// </summary>
    [Flags]
    public enum LoadOptions
    {
        /// <summary>
        /// No options.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Shows progress of initialization of OMSI.
        /// OMSI generates progress callbacks to the client 
        /// until initialization is finished.
        /// </summary>
        Progress = 2
    }
}
