namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible activity codes.
    /// </summary>
    public enum ActivityCode
    {
        /// <summary>
        /// None (OMSI 2.2.4)
        /// </summary>
        None = 0,
        /// <summary>
        /// Custom (OMSI 2.2.4)
        /// </summary>
        Custom = 1,
        /// <summary>
        /// Contacting phone (OMSI 2.2.4)
        /// </summary>
        ContactingPhone = 101,
        /// <summary>
        /// Accessing network server (OMSI 2.2.4)
        /// </summary>
        AccessingNetworkServer = 201,
        /// <summary>
        /// Downloading files (OMSI 2.2.4)
        /// </summary>
        DownloadingFiles = 202,
        /// <summary>
        /// Erasing permanent memory or flash memory (OMSI 2.2.4)
        /// </summary>
        ErasingPermanentMemoryOrFlashMemory = 301,
        /// <summary>
        /// Programming permanent memory or flash memory (OMSI 2.2.4)
        /// </summary>
        ProgrammingPermanentMemoryOrFlashMemory = 302,
        /// <summary>
        /// Backing up user data (OMSI 2.2.4)
        /// </summary>
        BackingUpUserData = 303,
        /// <summary>
        /// Restoring user data (OMSI 2.2.4)
        /// </summary>
        RestoringUserData = 304,
        /// <summary>
        /// Refurbishing phone (OMSI 2.2.4)
        /// </summary>
        RefurbishingPhone = 305
    }
}
