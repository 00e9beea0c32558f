namespace Nokia.Omsi
{
    /// <summary>
    /// This enumeration defines the possible operation modes.
    /// </summary>
    public enum Mode
    {
        /// <summary>
        /// Undefined (OMSI 2.2.3)
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Online (OMSI 2.2.3)
        /// </summary>
        Online = 1,
        /// <summary>
        /// Offline (OMSI 2.2.3)
        /// </summary>
        Offline = 2
    }
}
