namespace Nokia.Omsi.Data
{
    /// <summary>
    /// This enumeration defines the possible DataPackageManagerModes.
    /// </summary>
    public enum DataPackageManagerMode
    {
        /// <summary>
        /// DPM service reads supported firmware packages from the network (Default). 
        /// </summary>
        Online = 0,
        
        /// <summary>
        /// DPM service reads supported firmware packages from the network. 
        /// If the network is unreachable, synchronizes with local data.
        /// </summary>
        OfflineOnline = 1,
        /// <summary>
        /// DPM service reads supported firmware packages from local directories.
        /// </summary>
        Offline = 2
    }
}
