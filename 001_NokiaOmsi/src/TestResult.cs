namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible test results of phone tests.
    /// </summary>
    public enum TestResult
    {
        /// <summary>
        /// Undefined (OMSI 2.3.8)
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// No problems found (OMSI 2.3.8)
        /// </summary>
        NoProblemsFound = 1,
        /// <summary>
        /// Firmware update recommended (OMSI 2.3.8)
        /// </summary>
        FirmwareUpdateRecommended = 2,
        /// <summary>
        /// Phone to repair center (OMSI 2.3.8)
        /// </summary>
        PhoneToRepairCenter = 3
    }
}
