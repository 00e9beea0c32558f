namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible firmware update options.
    /// </summary>
    public enum UpdateFirmware
    {
        /// <summary>
        /// No (OMSI 2.2.7)
        /// </summary>
        No = 0,
        /// <summary>
        /// If necessary (OMSI 2.2.7)
        /// </summary>
        IfNecessary = 1,
        /// <summary>
        /// Yes (OMSI 2.2.7)
        /// </summary>
        Yes = 2,
        /// <summary>
        /// Yes, high-level firmware only (OMSI 2.2.7)
        /// </summary>
        YesHighLevelFirmwareOnly = 3,
        /// <summary>
        /// Yes, low-level firmware only (OMSI 2.2.7)
        /// </summary>
        YesLowLevelFirmwareOnly = 4
    }
}
