/*
 * Checks, against the install set up by HostFixture, how Location reads the install directory and
 * root port from the Service Layer registry key and its config file. It also checks how Loader
 * starts the host, reports endpoints for it and stops it, and how NasLoader returns what it is
 * given. Other tests cover the exceptions and messages for a missing key, config file or host
 * binary. Tests that edit the registry restore or delete what they change in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Microsoft.Win32;
using Nokia.Omsi.Framework;
using Nokia.Omsi.Internal.Utils;
using Xunit;

namespace Back.Tests.Omsi
{
    /// <summary>
    /// Joining the host collection shares the single HostFixture and keeps these tests from running
    /// in parallel with each other, since two of them rewrite the same registry tree.
    /// </summary>
    [Collection("host")]
    public class LoaderTests
    {
        private const string ServiceLayerKey = @"SOFTWARE\Nokia\Service Layer\";

        [Fact]
        public void LocationsComeFromTheRegistryAndTheConfiguration()
        {
            Location byEnum = Location.GetOmsiLocation(LocationId.CareSuiteExternal);
            Assert.Equal(HostFixture.InstallDir, byEnum.Directory);
            Assert.Equal(HostFixture.RootPort, byEnum.RootPort);
            Assert.Equal("C", Location.GetOmsiLocation("C").LocationId);
            Assert.Contains(Location.GetPreConfiguredOmsiLocations(), l => l.LocationId == "C" && l.RootPort == HostFixture.RootPort);
        }

        [Fact]
        public void NoServiceLayerKeyListsNoLocations()
        {
            // Only InstPath and ID of subkey C are saved before the whole tree is deleted, so the
            // finally block rebuilds just those two values and nothing else under the tree.
            RegistryKey installed = Registry.LocalMachine.OpenSubKey(ServiceLayerKey + "C");
            object instPath = installed.GetValue("InstPath"), id = installed.GetValue("ID");
            installed.Close();
            Registry.LocalMachine.DeleteSubKeyTree(ServiceLayerKey);
            try
            {
                Assert.Empty(Location.GetPreConfiguredOmsiLocations());
            }
            finally
            {
                installed = Registry.LocalMachine.CreateSubKey(ServiceLayerKey + "C");
                installed.SetValue("InstPath", instPath);
                installed.SetValue("ID", id);
                installed.Close();
            }
        }

        [Fact]
        public void LoadsReportsAndUnloadsTheHost()
        {
            Loader loader = HostFixture.NewLoader();
            loader.LoadNsl();
            string baseUrl = "http://127.0.0.1:" + HostFixture.RootPort + "/";
            Assert.Equal(new Uri("http://localhost:" + HostFixture.RootPort + "/"), loader.Location);
            Assert.Equal(baseUrl, loader.GetModuleEndpoint());
            Assert.Equal(baseUrl, loader.GetExtendedEndpoint());
            Assert.Equal(baseUrl, loader.GetDataPackageManagementEndpoint());
            Assert.Equal(baseUrl, loader.GetDownloadManagerEndpoint());
            Assert.True(loader.GetModuleListeningPortNumber() > 0);
            Assert.Equal(loader.GetModuleListeningPortNumber(), loader.GetExtendedListeningPortNumber());
            Assert.Equal(1, loader.GetNslReferenceCount());

            loader.UnloadNsl();
            Assert.False(loader.IsNslLoaded);
            // After unloading, the count query throws ObjectDisposedException, and the failed
            // TcpClient connect shows nothing is listening on the root port.
            Assert.Throws<ObjectDisposedException>(() => loader.GetNslReferenceCount());
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", HostFixture.RootPort));
            loader.Dispose();
        }

        [Fact]
        public void NasLoaderKeepsWhatItIsGiven()
        {
            var nas = new NasLoader(new ThreadSafeTracer("test"));
            // Only checks that the port and both URLs come back unchanged, with the one port
            // reported for both module and extended.
            nas.LoadNas(4321, "http://127.0.0.1:1/module", "http://127.0.0.1:1/extended");
            Assert.Equal("http://127.0.0.1:1/module", nas.GetModuleEndpoint());
            Assert.Equal("http://127.0.0.1:1/extended", nas.GetExtendedEndpoint());
            Assert.Equal(4321, nas.ModuleClientServerPort());
            Assert.Equal(4321, nas.ExtendedClientServerPort());
            nas.Dispose();
        }

        [Fact]
        public void LoaderErrorPaths()
        {
            Assert.Throws<FrameworkRegistryException>(() => Location.GetOmsiLocation("Absent"));

            // A temp folder with a GUID name becomes InstPath for a new Bare subkey, so the
            // install under HostFixture.InstallDir is untouched.
            string folder = Path.Combine(Path.GetTempPath(), "nsl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            RegistryKey key = Registry.LocalMachine.CreateSubKey(ServiceLayerKey + "Bare");
            try
            {
                key.SetValue("InstPath", folder);
                var missing = Assert.Throws<FileNotFoundException>(() => Location.GetOmsiLocation("Bare"));
                Assert.Equal(string.Format("Unable to find the OMSI config file: {0}", Path.Combine(folder, "nsl_config_d.cfg")), missing.Message);

                File.Copy(Path.Combine(HostFixture.InstallDir, "libnsl_loader.so"), Path.Combine(folder, "libnsl_loader.so"));
                // The copied library and a config holding only root_port let GetOmsiLocation
                // succeed, so LoadNsl gets as far as looking for the host process binary.
                File.WriteAllText(Path.Combine(folder, "nsl_config.cfg"), "<root_port>18699</root_port>");
                var loader = new Loader(Location.GetOmsiLocation("Bare"), NslConsts.NSL_NAMESPACE_OMSI_MODULE_22, NslConsts.NSL_NAMESPACE_OMSI_EX_1,
                    NslConsts.NSL_NAMESPACE_DATAPACKAGE_MAN_1, NslConsts.NSL_NAMESPACE_DOWNLOAD_MANAGER_1, new ThreadSafeTracer("test"));
                var notFound = Assert.Throws<FrameworkLoadException>(() => loader.LoadNsl());
                Assert.Equal("Host process binary file not found.", notFound.Message);
                Assert.False(loader.IsNslLoaded);
            }
            finally
            {
                key.Close();
                Registry.LocalMachine.DeleteSubKeyTree(ServiceLayerKey + "Bare");
                Directory.Delete(folder, true);
            }
        }
    }
}
