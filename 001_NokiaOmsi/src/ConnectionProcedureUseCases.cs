namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible connection procedure use cases.
    /// </summary>
    public enum ConnectionProcedureUseCases
    {
        /// <summary>
        /// Update phone (OMSI 2.2.4)
        /// </summary>
        UpdatePhone = 0,
        /// <summary>
        /// Backup and restore (OMSI 2.2.4)
        /// </summary>
        BackupAndRestore = 1,
        /// <summary>
        /// Get set settings (OMSI 2.2.4)
        /// </summary>
        GetSetSettings = 2,
        /// <summary>
        /// Get set generic user data (OMSI 2.2.4)
        /// </summary>
        GetSetGenericUserData = 3,
        /// <summary>
        /// Get usage info (OMSI 2.2.4)
        /// </summary>
        GetUsageInfo = 4,
        /// <summary>
        /// Get recovery update info (OMSI 2.2.4)
        /// </summary>
        GetRecoveryUpdateInfo = 5,
        /// <summary>
        /// Phone self test (OMSI 2.2.4)
        /// </summary>
        PhoneSelfTest = 6
    }
}
