/*
 * Declares the internal client contract for extended module calls. Every member except the two
 * timeout accessors takes a SessionId string. Flags such as recovery, SIM check and blocking are
 * passed as ints, not bools. Members whose names end in Async also take an ActionId, which is how
 * a later callback on the events interface is matched to its request.
 */
using Nokia.Omsi.Internal.Messaging.DataTypes;
using Nokia.Omsi.Internal.Messaging.DataTypes.Extended;

namespace Nokia.Omsi.Internal.Messaging.Extended.v10.Client
{
    /// <summary>
    /// INslOmsiEx client interface
    /// </summary>
    internal interface INslOmsiEx1
    {
        int SetUserGroup(string NolUrl, string NolUsername, string NolPassword, string PostiUrl, string SessionId);
        int SetUsbPortCount(int NumberOfUsbPorts, string SessionId);
        int SetDeadPhoneRecovery(int RecoveryEnabled, string SessionId);
        int SetSimCardCheck(int CheckEnabled, string SessionId);
        int SetProductBlocking(int BlockingEnabled, string SessionId);
        int SetFirmwareVersionFilter(int FirmwareVersionFilter, int DowngradeEnabled, string SessionId);
        int SetDownloadOptionalFiles(int DownloadOptionalFiles, string SessionId);
        /// <summary>
        /// These two timeout members are the only ones here without a SessionId, and the setter
        /// takes a count of seconds.
        /// </summary>
        int GetModuleResponseTimeout();
        int SetModuleResponseTimeout(int Seconds);
        int DoesPreserveUserDataOverFlash(string ConnectionId, string ModelIdentifier, string SessionId);
        string GetTerminalPsn(string ConnectionId, string SessionId);
        int CancelOmsiAsyncCall(string SessionId, string ActionId);
        int CancelAsyncCall(string SessionId, string ActionId);
        int SetApplicationInfo(string ApplicationVendor, string ApplicationName, string ApplicationVersion, string SessionId);
        int GetPhoneModelInfoAsync(string ConnectionId, string ProductType, string SessionId, string ActionId);
        int SetClientWebServiceUrl(string ClientWebServiceUrl, string SessionId);

        NslExtendedPhoneInfo GetExtendedPhoneInfo(string ConnectionId, string SessionId);
        string LoadSettingsFromFile(string ConnectionId, NslSettingsFile SettingsFile, string SessionId);
        int SaveSettingsToFile(string ConnectionId, NslSettingsFile SettingsFile, string Settings, string SessionId);
        /// <summary>
        /// Queueing a settings file and writing it to the phone are separate calls. The write's
        /// outcome comes through WriteQueuedSettingsFilesToPhoneAsyncResult, which carries the same
        /// ActionId.
        /// </summary>
        int QueueSettingsFile(string ConnectionId, NslSettingsFile SettingsFile, string SessionId);
        int WriteQueuedSettingsFilesToPhoneAsync(string ConnectionId, string SessionId, string ActionId);

        /// <summary>
        /// The lower-case members return void and pass test data as raw byte arrays, so any result
        /// can only arrive through the events interface, keyed by actionID.
        /// </summary>
        void getPhoneTestDefinitions(string deviceConnectionID, string phoneModelName, string sessionID, string actionID);
        void phoneManualTest(string deviceConnectionID, byte[] testSet, string sessionID, string actionID);
        /// <summary>
        /// Sends back the answer to a userInteraction event with the same actionID, as an int
        /// choice plus free text.
        /// </summary>
        void userInteractionResult(string sessionID, int choiceID, string textResult, string actionID);
    }
}
