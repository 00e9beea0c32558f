namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible choice identifier.
    /// </summary>
    public enum ChoiceId
    {
        /// <summary>
        /// Ok (OMSI 2.2.4)
        /// </summary>
        Ok = 0,
        /// <summary>
        /// Cancel (OMSI 2.2.4)
        /// </summary>
        Cancel = 1,
        /// <summary>
        /// Abort (OMSI 2.2.4)
        /// </summary>
        Abort = 2,
        /// <summary>
        /// Retry (OMSI 2.2.4)
        /// </summary>
        Retry = 3,
        /// <summary>
        /// Ignore (OMSI 2.2.4)
        /// </summary>
        Ignore = 4,
        /// <summary>
        /// Yes (OMSI 2.2.4)
        /// </summary>
        Yes = 5,
        /// <summary>
        /// No (OMSI 2.2.4)
        /// </summary>
        No = 6,
        /// <summary>
        /// Continue (OMSI 2.2.4)
        /// </summary>
        Continue = 7
    }
}
