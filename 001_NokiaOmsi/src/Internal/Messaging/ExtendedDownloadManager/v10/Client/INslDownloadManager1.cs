/*
 * Declares the second-generation download manager calls, all returning long. Their events
 * interface has matching Login3Result, LogoutResult and package-query result callbacks.
 */
using System;

namespace Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Client
{
    internal interface INslDownloadManager1
    {
        long SetProxy(long AccessType, string ProxyURL, string ProxyBypass);

        /// <summary>
        /// Unlike Login2, this takes a numeric ActionId, which also appears in the parameters of
        /// Login3Result.
        /// </summary>
        long Login3(long Application, string UserName, string Password, string CallbackUrl, long ActionId, string NolUrl, string PostiUrl, long Flags);
        long Logout(string SessionID);
        long GetVariantPackagesInfo2(string SessionID, string TypeId, string MinimumSoftwareVersion, long Options, long DowngradeEnabled, long ShowNewest);
        long GetListOfProductCodes2(string SessionID, string TypeId);
    }
}
