/*
 * Gives the tests in the host collection one shared setup. xUnit builds HostFixture once for the
 * collection, and its constructor runs stubs/install.sh through bash and asserts a zero exit code.
 * NewLoader then builds a Loader for the four namespace constants the tests use.
 */
using System;
using System.Diagnostics;
using System.IO;
using Nokia.Omsi.Framework;
using Nokia.Omsi.Internal.Utils;
using Xunit;

namespace Back.Tests.Omsi
{
    /// <summary>Runs the host stand-in's install step (stubs/install.sh) once for the tests that use the host.</summary>
    public class HostFixture
    {
        public const string InstallDir = "/opt/servicelayer";
        public const int RootPort = 18600;
        /// <summary>
        /// Resolved four directory levels above the test output directory, so it depends on where
        /// the build puts the test binaries.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));

        public HostFixture()
        {
            var install = Process.Start(new ProcessStartInfo("bash", Path.Combine(Stubs, "install.sh")) { UseShellExecute = false });
            install.WaitForExit();
            Assert.Equal(0, install.ExitCode);
        }

        public static Loader NewLoader()
        {
            return new Loader(NslConsts.NSL_NAMESPACE_OMSI_MODULE_22, NslConsts.NSL_NAMESPACE_OMSI_EX_1,
                NslConsts.NSL_NAMESPACE_DATAPACKAGE_MAN_1, NslConsts.NSL_NAMESPACE_DOWNLOAD_MANAGER_1, new ThreadSafeTracer("test"));
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture>
    {
    }
}
