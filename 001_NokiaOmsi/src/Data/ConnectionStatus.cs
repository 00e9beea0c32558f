namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Module run connection status.
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>
        /// ConnectionNotPresent - no phone(s) connected (OMSI 2.0.12)
        /// </summary>
        ConnectionNotPresent = 0,
        /// <summary>
        /// PhoneConnected - at least one phone connected (OMSI 2.0.13)
        /// </summary>
        PhoneConnected = 1,
        /// <summary>
        /// PhoneDisconnected - at least one phone disconnected (OMSI 2.0.14)
        /// </summary>
        PhoneDisconnected = 2
    }
}
