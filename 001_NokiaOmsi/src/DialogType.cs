namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible dialog types.
    /// </summary>
    public enum DialogType
    {
        /// <summary>
        /// Information (OMSI 2.2.4)
        /// </summary>
        Information = 0,
        /// <summary>
        /// Warning (OMSI 2.2.4)
        /// </summary>
        Warning = 1,
        /// <summary>
        /// Error (OMSI 2.2.4)
        /// </summary>
        Error = 2
    }
}
