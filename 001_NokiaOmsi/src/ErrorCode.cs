namespace Nokia.Omsi
{
    /// <summary>
    /// Values are grouped by area in steps of 100, so the hundreds part names the area: 501 / 100 =
    /// 5, the backup group. There is no member for 0, so default(ErrorCode) names no defined code.
    /// Casting an unlisted int result code to this enum does not fail, so a switch over it needs a
    /// default branch.
    /// </summary>
    internal enum ErrorCode
    {
        /// <summary>
        /// InternalModuleError (OMSI 2.2.6)
        /// </summary>
        InternalModuleError = 100,
        /// <summary>
        /// UnspecifiedError (OMSI 2.2.6)
        /// </summary>
        UnspecifiedError = 101,
        /// <summary>
        /// UserAborted (OMSI 2.2.6)
        /// </summary>
        UserAborted = 102,
        /// <summary>
        /// ConnectionBusy (OMSI 2.2.6)
        /// </summary>
        ConnectionBusy = 200,
        /// <summary>
        /// ConnectionNotFound (OMSI 2.2.6)
        /// </summary>
        ConnectionNotFound = 201,
        /// <summary>
        /// PhoneNotFound (OMSI 2.2.6)
        /// </summary>
        PhoneNotFound = 300,
        /// <summary>
        /// IncorrectPhoneConnected (OMSI 2.2.6)
        /// </summary>
        IncorrectPhoneConnected = 301,
        /// <summary>
        /// PhoneNotRecognized (OMSI 2.2.6)
        /// </summary>
        PhoneNotRecognized = 302,
        /// <summary>
        /// FirmwareNotFound (OMSI 2.2.6)
        /// </summary>
        FirmwareNotFound = 400,
        /// <summary>
        /// HighLevelUpdateNotSupported (OMSI 2.2.6)
        /// </summary>
        HighLevelUpdateNotSupported = 401,
        /// <summary>
        /// BackupNotFound (OMSI 2.2.6)
        /// </summary>
        BackupNotFound = 500,
        /// <summary>
        /// InvalidBackupOptions (OMSI 2.2.6)
        /// </summary>
        InvalidBackupOptions = 501,
        /// <summary>
        /// BackupNotSupported (OMSI 2.2.6)
        /// </summary>
        BackupNotSupported = 502,
        /// <summary>
        /// SettingsCategoryNotFound (OMSI 2.2.6)
        /// </summary>
        SettingsCategoryNotFound = 600,
        /// <summary>
        /// InvalidSettingsDocument (OMSI 2.2.6)
        /// </summary>
        InvalidSettingsDocument = 700,
        /// <summary>
        /// PRLNotSupported (OMSI 2.2.6)
        /// </summary>
        PRLNotSupported = 800,
        /// <summary>
        /// IllegalPRL (OMSI 2.2.6)
        /// </summary>
        IllegalPRL = 801,
        /// <summary>
        /// ERINotSupported (OMSI 2.2.6)
        /// </summary>
        ERINotSupported = 900,
        /// <summary>
        /// IllegalERI (OMSI 2.2.6)
        /// </summary>
        IllegalERI = 901,
        /// <summary>
        /// IllegalNAM (OMSI 2.2.6)
        /// </summary>
        IllegalNAM = 1000,
        /// <summary>
        /// AuthenticationFailed (OMSI 2.2.6)
        /// </summary>
        AuthenticationFailed = 1100,
        /// <summary>
        /// OtherSessionsActive (OMSI 2.2.6)
        /// </summary>
        OtherSessionsActive = 1101,
        /// <summary>
        /// NetworkError (OMSI 2.2.6)
        /// </summary>
        NetworkError = 1200,
        /// <summary>
        /// NotSupportedInOfflineMode (OMSI 2.2.6)
        /// </summary>
        NotSupportedInOfflineMode = 1300
    }
}
