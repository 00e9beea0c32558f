/*
 * Tests the download manager and the data package manager against the loaded host. A class fixture
 * loads the host once, builds one DownloadManager on the host's endpoint that all tests in the
 * class share, and unloads the host afterwards. The host collection keeps these tests from running
 * in parallel with other host tests. The tests log in, list product codes and variant packages
 * while watching progress events, log out, check that refused logins and unknown product types
 * surface as network errors, and check that the package manager returns the mode and directories
 * it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nokia.Omsi;
using Nokia.Omsi.Data;
using Nokia.Omsi.ExtendedDataPackageManagement.v10;
using Nokia.Omsi.ExtendedDownloadManager.v10;
using Nokia.Omsi.Framework;
using Nokia.Omsi.Internal.Utils;
using Xunit;

namespace Back.Tests.Omsi
{
    /// <summary>
    /// Loads the host and opens the process's one download manager (its event listener's URI can be
    /// registered once a process) for one test class; unloads after it.
    /// </summary>
    public class LoadedHostFixture : IDisposable
    {
        /// <summary>
        /// The loader is created with the field, and the constructor loads it before it reads the
        /// download endpoint.
        /// </summary>
        public readonly Loader Loader = HostFixture.NewLoader();
        public readonly DownloadManager Downloads;

        public LoadedHostFixture()
        {
            Loader.LoadNsl();
            Downloads = new DownloadManager(new TestModule(), Loader.GetDownloadManagerEndpoint(), new ThreadSafeTracer("test"));
        }

        public void Dispose()
        {
            Loader.UnloadNsl();
        }
    }

    [Collection("host")]
    public class DownloadTests : IClassFixture<LoadedHostFixture>
    {
        private readonly Loader loader;
        private readonly DownloadManager downloads;

        public DownloadTests(LoadedHostFixture fixture)
        {
            loader = fixture.Loader;
            downloads = fixture.Downloads;
        }

        private string LogIn()
        {
            // Every test logs in through this helper, which sets the proxy first and then logs in
            // as the accepted user; the returned string is the session that later calls pass.
            downloads.SetProxy(DownloadManagerProxyAccessType.Proxy, "http://127.0.0.1:3128", "localhost");
            return downloads.Login(1, "operator", "secret", "http://127.0.0.1:1/nol", "http://127.0.0.1:1/posti", 0);
        }

        [Fact]
        public void LogsInListsPackagesAndLogsOut()
        {
            string session = LogIn();
            Assert.False(string.IsNullOrEmpty(session));
            var progress = new List<string>();
            EventHandler<ProgressEventArgs> onProgress = (s, e) => progress.Add(e.ActivityName + " " + e.ActivityProgress);
            downloads.DownloadManagerProgress += onProgress;

            Assert.Equal(new[] { "0585201", "0585202" }, downloads.GetListOfProductCodes2(session, "RM-133"));
            // The variant query goes through the Begin/End pair, and End blocks until the result
            // is ready.
            IAsyncResult pending = downloads.BeginGetVariantPackagesInfo2(session, "RM-133", "21", 0, 0, 0, null, null);
            VariantPackageInfo[] packages = downloads.EndGetVariantPackagesInfo2(pending);
            Assert.Equal(new[] { "0585201 v21 5002", "0585202 v21 5003" },
                packages.Select(p => p.ProductCode + " " + p.ReleaseVersion + " " + p.PostiVariantPackageId).ToArray());
            downloads.DownloadManagerProgress -= onProgress;
            // Exactly two progress events at 100 are expected across the two catalogue calls; the
            // handler is detached first, so later events are not counted.
            Assert.Equal(new[] { "Reading catalogue 100", "Reading catalogue 100" }, progress.ToArray());

            // Logout is expected to return the session it ended.
            Assert.Equal(session, downloads.Logout(session));
        }

        [Fact]
        public void RefusedLoginAndUnknownProductTypeReachTheCaller()
        {
            string session = LogIn();
            // An unknown product type and a different user name are each expected to surface as
            // OmsiNetworkErrorException.
            Assert.Throws<OmsiNetworkErrorException>(() => downloads.GetListOfProductCodes2(session, "RM-999"));
            Assert.Throws<OmsiNetworkErrorException>(() => downloads.Login(1, "intruder", "secret", "http://127.0.0.1:1/nol", "http://127.0.0.1:1/posti", 0));
        }

        [Fact]
        public void DataPackageManagerKeepsModeAndDirectories()
        {
            // This test opens its package manager on the loader's own endpoint instead of sharing
            // one through the fixture.
            var packages = new DataPackageManagement(new TestModule(), loader.GetDataPackageManagementEndpoint(), new ThreadSafeTracer("test"));
            packages.SetMode(DataPackageManagerMode.Offline);
            packages.SetStorageDirectory("/var/tmp/store");
            packages.SetSearchDirectoryList(new[] { "/a", "/b" });
            Assert.Equal(DataPackageManagerMode.Offline, packages.GetMode());
            Assert.Equal("/var/tmp/store", packages.GetStorageDirectory());
            Assert.Equal(new[] { "/a", "/b" }, packages.GetSearchDirectoryList());
            // Switching the mode back shows that GetMode follows the latest setting and is not
            // fixed at the first one.
            packages.SetMode(DataPackageManagerMode.Online);
            Assert.Equal(DataPackageManagerMode.Online, packages.GetMode());
        }
    }
}
