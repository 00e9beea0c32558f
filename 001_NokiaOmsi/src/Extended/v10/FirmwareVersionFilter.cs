using System;

namespace Nokia.Omsi.Extended.v10
{
    /// <summary>
    /// This enumeration defines the possible firmware version filter settings.
    /// </summary>
    [Flags]
    public enum FirmwareVersionFilter
    {
        /// <summary>
        /// Only newest firmware version (default).
        /// </summary>
        OnlyNewestFirmwareVersion = 0,
        /// <summary>
        /// All firmware versions.
        /// </summary>
        AllFirmwareVersions = 1,
        /// <summary>
        /// All product codes (Flash eMMC + other product codes) are shown.
        /// </summary>
        AllProductCodes = 2,
    }
}
