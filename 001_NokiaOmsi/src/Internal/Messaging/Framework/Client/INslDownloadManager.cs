/*
 * Declares the first-generation download manager contract. Every call returns a long, and every
 * call except Logout ends with a Flags argument. CheckVersion, Download and Install identify
 * packages by numeric install-packet values.
 */
using System;

namespace Nokia.Omsi.Internal.Messaging.Framework.Client
{
    /// <summary>
    /// INslDownloadManager client interface
    /// </summary>
    internal interface INslDownloadManager
    {
        long Login(long Application, string UserName, string Password, string CallbackUrl, long Flags);
        /// <summary>
        /// Works like Login, but also takes explicit NolUrl and PostiUrl values.
        /// </summary>
        long Login2(long Application, string UserName, string Password, string CallbackUrl, string NolUrl, string PostiUrl, long Flags);
        long Logout(string SessionID);
        long GetUserGroups(string CallbackUrl, long Flags);
        long CheckVersion(string SessionID, long InstallPacketType, string InstallPacketVersion, long Flags);
        long Download(string SessionID, long InstallPacketID, long Flags);
        long Install(string SessionID, long InstallPacketID, long Flags);
        long GetVariantId(string SessionID, string ProductCode, string ProductType, long Flags);
    }
}
