// Stand-in host services of the download manager and the data package manager. Sign-in is not
// rebuilt: a login is accepted for the user names in users.txt. Packages come from catalogue.xml.
namespace Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Client
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager;
    using Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Server;
    using NslHost;

    public class RemotingNokiaServiceLayerDownloadManager1Client : MarshalByRefObject
    {
        private const int AuthenticationFailed = 1100;
        private const int NetworkError = 1200;
        private const int AccessingNetworkServer = 201;

        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly ConcurrentDictionary<string, string> eventUrls = new ConcurrentDictionary<string, string>();
        private string proxy = "";

        public override object InitializeLifetimeService()
        {
            return null;
        }

        private static void Later(string url, Action<NokiaServiceLayerDownloadManagerEvents1Server> action)
        {
            var events = (NokiaServiceLayerDownloadManagerEvents1Server)Activator.GetObject(typeof(NokiaServiceLayerDownloadManagerEvents1Server), url);
            Program.Later(() => action(events));
        }

        public long SetProxy(long AccessType, string ProxyURL, string ProxyBypass)
        {
            proxy = AccessType + " " + ProxyURL + " " + ProxyBypass;
            Console.WriteLine("Download manager proxy: {0}", proxy);
            return 0;
        }

        public long Login3(long Application, string UserName, string Password, string CallbackUrl, long ActionId, string NolUrl, string PostiUrl, long Flags)
        {
            string url = Program.Local(CallbackUrl);
            bool known = File.ReadAllLines(Path.Combine(Folder, "users.txt")).Contains(UserName);
            string sessionId = Guid.NewGuid().ToString("N");
            if (known)
            {
                eventUrls[sessionId] = url;
            }
            Later(url, events =>
            {
                if (known)
                {
                    events.Login3Result(sessionId, ActionId);
                }
                else
                {
                    events.ActionFailed3("", (int)ActionId, AuthenticationFailed, "Unknown user " + UserName + ".", "", 0, "", "");
                }
            });
            return 0;
        }

        public long Logout(string SessionID)
        {
            string url;
            eventUrls.TryRemove(SessionID, out url);
            Later(url, events => events.LogoutResult(SessionID));
            return 0;
        }

        /// <summary>The packages of a product type, reporting progress first; a type not in the catalogue fails the session's action.</summary>
        private long Lookup(string sessionId, string typeId, Action<NokiaServiceLayerDownloadManagerEvents1Server, XElement[]> answer)
        {
            Later(eventUrls[sessionId], events =>
            {
                XElement[] packages = XDocument.Load(Path.Combine(Folder, "catalogue.xml")).Root.Elements("product")
                    .Where(p => (string)p.Attribute("type") == typeId).Elements("package").ToArray();
                if (packages.Length == 0)
                {
                    events.ActionFailed2(sessionId, NetworkError, "Product type " + typeId + " is not in the catalogue.", "", 0, "", "");
                    return;
                }
                events.ProgressReport2(sessionId, AccessingNetworkServer, "Reading catalogue", 100, packages.Length, packages.Length);
                answer(events, packages);
            });
            return 0;
        }

        public long GetVariantPackagesInfo2(string SessionID, string TypeId, string MinimumSoftwareVersion, long Options, long DowngradeEnabled, long ShowNewest)
        {
            return Lookup(SessionID, TypeId, (events, packages) =>
            {
                var found = packages.Where(p => string.CompareOrdinal((string)p.Attribute("sw"), MinimumSoftwareVersion ?? "") >= 0)
                    .Select(p => new NslVariantPackageInfo
                    {
                        strProductCode = (string)p.Attribute("code"), strSwVersion = (string)p.Attribute("sw"),
                        strReleaseVersion = (string)p.Attribute("release"), strVariantPackageDescription = (string)p.Attribute("description"),
                        lPostiReleaseId = (long)p.Attribute("releaseId"), lPostiVariantPackageId = (long)p.Attribute("variantId"),
                    });
                if (ShowNewest != 0)
                {
                    found = found.GroupBy(p => p.strProductCode).Select(g => g.OrderBy(p => p.strSwVersion, StringComparer.Ordinal).Last());
                }
                events.GetVariantPackagesInfoResult(SessionID, found.ToArray(), ShowNewest);
            });
        }

        public long GetListOfProductCodes2(string SessionID, string TypeId)
        {
            return Lookup(SessionID, TypeId, (events, packages) =>
                events.GetListOfProductCodesResult(SessionID, packages.Select(p => (string)p.Attribute("code")).Distinct().ToArray()));
        }
    }
}

namespace Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Server
{
    using System;
    using Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager;

    /// <summary>
    /// Proxy type of the library's download manager event listener: the host calls it through a
    /// remoting proxy, so these bodies run in the library, never here.
    /// </summary>
    public class NokiaServiceLayerDownloadManagerEvents1Server : MarshalByRefObject
    {
        public void ActionFailed2(string SessionID, int Code, string Description, string Localization, int Type, string WinApiError, string WinApiDescription) { }

        public void ActionFailed3(string SessionID, int ActionId, int Code, string Description, string Localization, int Type, string WinApiError, string WinApiDescription) { }

        public void ProgressReport2(string SessionID, int ActivityCode, string ActivityName, int ActivityProgress, int DownloadedSize, int TotalSize) { }

        public void Login3Result(string SessionID, long ActionId) { }

        public void LogoutResult(string SessionID) { }

        public void GetVariantPackagesInfoResult(string SessionID, NslVariantPackageInfo[] VariantPackagesInfo, long ShowNewest) { }

        public void GetListOfProductCodesResult(string SessionID, string[] ProductCodes) { }
    }
}

namespace Nokia.Omsi.Internal.Messaging.ExtendedDataPackageManagement.v10.Client
{
    using System;

    /// <summary>Keeps the data package mode and directories that it is given.</summary>
    public class RemotingNokiaServiceLayerDataPackageManager1Client : MarshalByRefObject
    {
        private long mode;
        private string storageDirectory = "";
        private string[] searchDirectories = new string[0];

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public long SetMode(long Mode)
        {
            mode = Mode;
            return 0;
        }

        public long GetMode(out long Mode)
        {
            Mode = mode;
            return 0;
        }

        public long SetStorageDirectory(string DirectoryPath)
        {
            storageDirectory = DirectoryPath;
            return 0;
        }

        public long GetStorageDirectory(out string storageDirectory)
        {
            storageDirectory = this.storageDirectory;
            return 0;
        }

        public long SetSearchDirectoryList(string[] DirectoryPaths)
        {
            searchDirectories = DirectoryPaths;
            return 0;
        }

        public long GetSearchDirectoryList(out string[] DirectoryPaths)
        {
            DirectoryPaths = searchDirectories;
            return 0;
        }
    }
}
