namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible firmware update recommendation.
    /// </summary>
    public enum FirmwareUpdateRecommended
    {
        /// <summary>
        /// Undefined (OMSI 2.2.8)
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Recommended (OMSI 2.2.8)
        /// </summary>
        Recommended = 1,
        /// <summary>
        /// Not recommended (OMSI 2.2.8)
        /// </summary>
        NotRecommended = 2,
        /// <summary>
        /// Not able to determine (OMSI 2.2.8)
        /// </summary>
        NotAbleToDetermine = 3
    }
}
