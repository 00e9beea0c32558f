// Example of 001_NokiaOmsi against the service-layer host stand-in that stubs/install.sh installs:
// loads the host and prints its endpoints, ports and reference count, drives a phone through the
// extension interface, looks up packages through the download manager, sets the data package
// manager, and unloads the host.
namespace OmsiExample
{
    using System;
    using System.IO;
    using System.Text;
    using Nokia.Omsi;
    using Nokia.Omsi.Data;
    using Nokia.Omsi.Extended.v10;
    using Nokia.Omsi.ExtendedDataPackageManagement.v10;
    using Nokia.Omsi.ExtendedDownloadManager.v10;
    using Nokia.Omsi.Framework;
    using Nokia.Omsi.Internal;
    using Nokia.Omsi.Internal.Utils;
    using Nokia.Omsi.Module;

    /// <summary>The library's caller owns the module that hands the library its session id.</summary>
    public class ExampleModule : IModule
    {
        /// <summary>
        /// The one ExampleModule instance is passed to the extension, download and package objects
        /// below, so each of them is given this same fixed id.
        /// </summary>
        public string SessionId
        {
            get { return "example-session"; }
        }
    }

    public static class Program
    {
        /// <summary>
        /// Steps run one after another on this thread: load the host, read its endpoints and ports,
        /// drive the phone, query packages, set the package manager, and unload the host last.
        /// </summary>
        public static void Main()
        {
            // The loader and every service object below get this one tracer.
            var tracer = new ThreadSafeTracer("OmsiExample");
            var loader = new Loader(NslConsts.NSL_NAMESPACE_OMSI_MODULE_22, NslConsts.NSL_NAMESPACE_OMSI_EX_1,
                NslConsts.NSL_NAMESPACE_DATAPACKAGE_MAN_1, NslConsts.NSL_NAMESPACE_DOWNLOAD_MANAGER_1, tracer);
            // The endpoint, port and reference-count queries that follow are made only after this
            // load.
            loader.LoadNsl();
            Console.WriteLine("Host location: {0}", loader.Location);
            Console.WriteLine("Module endpoint: {0}", loader.GetModuleEndpoint());
            Console.WriteLine("Extended endpoint: {0}", loader.GetExtendedEndpoint());
            Console.WriteLine("Data package management endpoint: {0}", loader.GetDataPackageManagementEndpoint());
            Console.WriteLine("Download manager endpoint: {0}", loader.GetDownloadManagerEndpoint());
            Console.WriteLine("Module listening port: {0}", loader.GetModuleListeningPortNumber());
            Console.WriteLine("Extended listening port: {0}", loader.GetExtendedListeningPortNumber());
            Console.WriteLine("Reference count: {0}", loader.GetNslReferenceCount());

            var module = new ExampleModule();
            var connections = new ConnectionManager(tracer);
            // GetConnection asks for the id that UpdateStatus registers here, "USB1", and the
            // returned connection is passed to each phone call below.
            connections.UpdateStatus(new ConnectionDTO("USB1", true, "Phone on USB1"));
            Connection connection = connections.GetConnection("USB1");
            var extended = new OmsiExtended(module, loader.GetExtendedEndpoint(), (ushort)loader.GetExtendedListeningPortNumber(), tracer);
            extended.SetApplicationInfo(new ApplicationInfo("Example vendor", "OmsiExample", "1.0"));
            Console.WriteLine("PSN on {0}: {1}", connection.Id, extended.GetTerminalPsn(connection));
            // The handler is attached before GetPhoneModelInfo, so progress raised while that call
            // runs reaches it.
            extended.GetPhoneModelInfoProgress += (s, e) => Console.WriteLine("  progress: {0}", e.TotalActionProgress);
            PhoneModelInformation model = extended.GetPhoneModelInfo(connection, "RM-133");
            Console.WriteLine("Phone model: {0}", model.ModelName);

            string settingsPath = Path.Combine(Path.GetTempPath(), "omsi-example-settings.txt");
            // This one PhoneSettingsFile is used to save, load and queue, so all three calls name
            // the same temporary path.
            var settingsFile = new PhoneSettingsFile { Type = "ringtones", FullPath = settingsPath };
            extended.SaveSettingsToFile(connection, "volume=7", settingsFile);
            Console.WriteLine("Settings loaded from {0}: {1}", settingsPath, extended.LoadSettingsFromFile(connection, settingsFile));
            // The queued file goes to the phone only when WriteQueuedSettingsFilesToPhone runs at
            // the end of this block.
            extended.QueueSettingsFile(connection, settingsFile);
            extended.WriteQueuedSettingsFilesToPhoneProgress += (s, e) => Console.WriteLine("  writing: {0}%", e.TotalActionProgress);
            extended.WriteQueuedSettingsFilesToPhone(connection);
            Console.WriteLine("Queued settings written.");

            // Every dialog is answered Yes by setting ChoiceIdResult. The handler is attached
            // before PhoneManualTest, so a question asked while the test runs gets this answer.
            extended.UserInteractionEvent += (s, e) =>
            {
                Console.WriteLine("Asked: {0} Answering yes.", e.DialogMessage);
                e.ChoiceIdResult = ChoiceId.Yes;
            };
            // The test set is sent as UTF-8 bytes, and the result bytes are decoded as UTF-8 on
            // the next line.
            byte[] result = extended.PhoneManualTest(connection, Encoding.UTF8.GetBytes("display"));
            Console.WriteLine("Manual test result: {0}", Encoding.UTF8.GetString(result));
            // The extension object is not used after this point.
            extended.Dispose();

            var downloads = new DownloadManager(module, loader.GetDownloadManagerEndpoint(), tracer);
            downloads.SetProxy(DownloadManagerProxyAccessType.Direct, "", "");
            // The session string returned here is passed to both lookups and to Logout.
            string session = downloads.Login(1, "operator", "secret", "http://127.0.0.1:1/nol", "http://127.0.0.1:1/posti", 0);
            Console.WriteLine("Logged in, download session {0}", session);
            // The handler is attached after Login has returned, so progress raised during the
            // login is not printed.
            downloads.DownloadManagerProgress += (s, e) => Console.WriteLine("  {0}: {1}%", e.ActivityName, e.ActivityProgress);
            Console.WriteLine("Product codes of RM-133: {0}", string.Join(", ", downloads.GetListOfProductCodes2(session, "RM-133")));
            foreach (VariantPackageInfo package in downloads.GetVariantPackagesInfo2(session, "RM-133", "", 0, 0, 1))
            {
                Console.WriteLine("Newest package: {0} {1} ({2})", package.ProductCode, package.SwVersion, package.VariantPackageDescription);
            }
            Console.WriteLine("Logged out of {0}", downloads.Logout(session));

            var packages = new DataPackageManagement(module, loader.GetDataPackageManagementEndpoint(), tracer);
            packages.SetMode(DataPackageManagerMode.OfflineOnline);
            packages.SetStorageDirectory("/var/tmp/packages");
            packages.SetSearchDirectoryList(new[] { "/media/packages", "/srv/packages" });
            Console.WriteLine("Data package mode: {0}", packages.GetMode());
            Console.WriteLine("Storage directory: {0}", packages.GetStorageDirectory());
            Console.WriteLine("Search directories: {0}", string.Join(", ", packages.GetSearchDirectoryList()));

            // The host is unloaded only after all three service objects have made their last
            // calls. IsNslLoaded is negated on the next line, so True means the host is unloaded.
            loader.UnloadNsl();
            Console.WriteLine("Host unloaded: {0}", !loader.IsNslLoaded);
        }
    }
}
