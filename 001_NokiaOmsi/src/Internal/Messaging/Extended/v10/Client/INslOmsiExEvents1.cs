/*
 * Declares the callbacks raised back to the client, each one identified by the ActionId that was
 * given to the originating asynchronous call.
 */
using Nokia.Omsi.Internal.Messaging.DataTypes;

namespace Nokia.Omsi.Internal.Messaging.Extended.v10.Client
{
    /// <summary>
    /// INslOmsiEx events interface
    /// </summary>
    internal interface INslOmsiExEvents1
    {
        int ActionFailed(string ActionId, int ResultCode, string Description);
        /// <summary>
        /// Carries two progress figures per call: one for the current activity and one for the
        /// whole action.
        /// </summary>
        int ProgressReport(string ActionId, int ActivityCode, string ActivityName, int ActivityProgress, int TotalActionProgress);
        int GetPhoneModelInfoAsyncResult(string ActionId, PhoneModelInformation PhoneModelInformation, string SalesName);
        int WriteQueuedSettingsFilesToPhoneAsyncResult(string ActionId);

        /// <summary>
        /// Dialog code, type and choice set arrive as ints, and the option texts arrive as an
        /// array.
        /// </summary>
        int userInteraction(string actionID, int dialogCode, int dialogType,
                            string dialogTitle, string dialogMessage, string[] texts, int choiceSet);
        void getPhoneTestDefinitionsResult(string actionID, byte[] testDefinitions);
        void phoneManualTestResult(string actionID, byte[] fullResult);
    }
}
