namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// Selects server to use.
    /// </summary>
    public enum LocationId
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Port(s) used when the Update phone use case is used and all other Omsi clients work remotely off-site.
        /// </summary>
        NokiaSoftwareUpdaterExternal = 1,
        /// <summary>
        /// Port(s) used when the Update phone use case is used and all other Omsi clients work locally on-site 
        /// or at a Nokia Factory.
        /// </summary>
        NokiaSoftwareUpdaterInternal = 2,
        /// <summary>
        /// Port(s) used when all other (non-Update phone) use cases are used and all other Omsi clients work 
        /// remotely off-site.
        /// </summary>
        CareSuiteExternal = 3,
        /// <summary>
        /// Port(s) used when all other (non-Update phone) use cases are used and all other Omsi clients work 
        /// locally on-site or at a Nokia Factory.
        /// </summary>
        CareSuiteInternal = 4,
        /// <summary>
        /// Omsi module projects specified to this LocationId will assign ports from location where Nokia Software 
        /// Updater Pro application is installed.
        /// </summary>
        OmsiExternal = 5,
        /// <summary>
        /// Reserved for Nokia Software Updater Pro.
        /// </summary>
        NokiaSoftwareUpdaterPro = 6
    }
}
