/*
 * Declares the callbacks of the second-generation download manager, each identified by a SessionID
 * string.
 */
using System;
using Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager;

namespace Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Client
{
    internal interface INslDownloadManagerEvents1
    {
        int ActionFailed(string SessionID, int Code, string Description);


        /// <summary>
        /// Extends the basic failure report with localization text, an error type, and the
        /// underlying Windows API error code and description.
        /// </summary>
        int ActionFailed2(string SessionID, int Code, string Description, string Localization, int Type,
                                 string WinApiError, string WinApiDescription);


        /// <summary>
        /// Further adds an ActionId, so that a failure can be tied to one specific request.
        /// </summary>
        int ActionFailed3(string SessionID, int ActionId, int Code, string Description, string Localization, int Type, string WinApiError, string WinApiDescription);

        int ProgressReport(string SessionID, int ActivityCode, string ActivityName, int ActivityProgress, int DownloadedSize);

        /// <summary>
        /// Extends ProgressReport with a TotalSize value alongside DownloadedSize.
        /// </summary>
        int ProgressReport2(string SessionID, int ActivityCode, string ActivityName, int ActivityProgress, int DownloadedSize, int TotalSize);

        int Login3Result(string SessionID, long ActionId);
        int LogoutResult(string SessionID);
        int GetVariantPackagesInfoResult(string SessionID, NslVariantPackageInfo[] VariantPackagesInfo, long ShowNewest);
        int GetListOfProductCodesResult(string SessionID, string[] ProductCodes);
    }
}
