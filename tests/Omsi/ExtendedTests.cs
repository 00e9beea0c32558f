/*
 * Drives the extension interface end to end against the loaded host. A class fixture loads the
 * host and registers two connections, USB1 expected to have a phone behind it and USB9 not. It
 * then opens OmsiExtended on the host's endpoint and listening port, sets application info, and
 * disposes everything when the class ends. The tests cover plain setters, reading phone details,
 * settings files and their write queue with progress events, model information, test definitions,
 * manual tests whose user-interaction events the test answers, a second remoting host, and how
 * failures surface as typed exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Nokia.Omsi;
using Nokia.Omsi.Data;
using Nokia.Omsi.Extended.v10;
using Nokia.Omsi.Framework;
using Nokia.Omsi.Internal;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Module;
using Xunit;

namespace Back.Tests.Omsi
{
    /// <summary>
    /// A minimal IModule whose session ID starts as test-session and can be reassigned, which the
    /// user-interaction test does to act as another session.
    /// </summary>
    public class TestModule : IModule
    {
        private string sessionId = "test-session";

        public string SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }
    }

    /// <summary>Loads the host and opens the extension interface for one test class; unloads after it.</summary>
    public class ExtendedFixture : IDisposable
    {
        public readonly Loader Loader = HostFixture.NewLoader();
        public readonly TestModule Module = new TestModule();
        public readonly ConnectionManager Connections = new ConnectionManager(new ThreadSafeTracer("test"));
        public readonly OmsiExtended Extended;

        public ExtendedFixture()
        {
            Loader.LoadNsl();
            // Both connections are marked as having a phone connected, yet the tests expect a
            // phone to answer only at USB1.
            Connections.ResetConnections(new[] { new ConnectionDTO("USB1", true, "phone"), new ConnectionDTO("USB9", true, "nothing there") });
            // The listening port is read as an int and narrowed to ushort for the constructor.
            Extended = new OmsiExtended(Module, Loader.GetExtendedEndpoint(), (ushort)Loader.GetExtendedListeningPortNumber(), new ThreadSafeTracer("test"));
            Extended.SetApplicationInfo(new ApplicationInfo("Tests", "Back.Tests", "1.0"));
        }

        public void Dispose()
        {
            // The extension interface is disposed before the host is unloaded.
            Extended.Dispose();
            Loader.UnloadNsl();
        }
    }

    [Collection("host")]
    public class ExtendedTests : IClassFixture<ExtendedFixture>
    {
        private readonly TestModule module;
        private readonly OmsiExtended extended;
        private readonly Connection usb1;
        private readonly Connection usb9;

        public ExtendedTests(ExtendedFixture fixture)
        {
            module = fixture.Module;
            extended = fixture.Extended;
            usb1 = fixture.Connections.GetConnection("USB1");
            usb9 = fixture.Connections.GetConnection("USB9");
        }

        [Fact]
        public void PlainSettersAndTheModuleTimeout()
        {
            extended.SetApplicationInfo(new ApplicationInfo("Tests", "Back.Tests", "1.1"));
            extended.SetUsbPortCount(4);
            extended.SetDeadPhoneRecovery(true);
            extended.SetSimCardCheck(false);
            extended.SetProductBlocking(true);
            extended.SetFirmwareVersionFilter(FirmwareVersionFilter.AllFirmwareVersions, true);
            extended.SetDownloadOptionalFiles(1);
            extended.SetUserGroup(new UserGroup("http://127.0.0.1:1/nol", "user", "secret", "http://127.0.0.1:1/posti"));
            // Only the newest-version filter with the flag set is expected to throw
            // ArgumentException; the all-versions call above with the same flag passes.
            Assert.Throws<ArgumentException>(() => extended.SetFirmwareVersionFilter(FirmwareVersionFilter.OnlyNewestFirmwareVersion, true));

            extended.SetModuleResponseTimeout(TimeSpan.FromSeconds(90));
            // The timeout that was set is expected to read back unchanged.
            Assert.Equal(TimeSpan.FromSeconds(90), extended.GetModuleResponseTimeout());
        }

        [Fact]
        public void ReadsThePhoneAtAConnection()
        {
            Assert.Equal("PSN-0000133-001", extended.GetTerminalPsn(usb1));
            ExtendedPhoneInfo info = extended.GetExtendedPhoneInfo(usb1);
            Assert.Equal("PSN-0000133-001", info.Psn);
            Assert.Equal("PRL 56", info.PrlVersion);
            Assert.True(info.EriSupported);
            // Preserving user data over a flash is expected for one model name and not for the
            // other.
            Assert.True(extended.CanPreserveUserDataOverFlash(usb1, "Model 5800"));
            Assert.False(extended.CanPreserveUserDataOverFlash(usb1, "Model 2730"));
            // USB9 is expected to have nothing answering, so reading from it throws
            // CommunicationException.
            Assert.Throws<CommunicationException>(() => extended.GetTerminalPsn(usb9));
        }

        [Fact]
        public void SavesLoadsQueuesAndWritesSettingsFiles()
        {
            // A real temporary file is used because the save is checked by reading the file back
            // directly; the file is deleted at the end.
            string path = Path.GetTempFileName();
            var file = new PhoneSettingsFile { Type = "profile", FullPath = path };
            extended.SaveSettingsToFile(usb1, "volume=3", file);
            Assert.Equal("volume=3", File.ReadAllText(path));
            Assert.Equal("volume=3", extended.LoadSettingsFromFile(usb1, file));

            var progress = new List<int>();
            EventHandler<ProgressEventArgs> onProgress = (s, e) => progress.Add(e.TotalActionProgress);
            extended.WriteQueuedSettingsFilesToPhoneProgress += onProgress;
            // Two queue calls followed by two write calls are expected to produce exactly two
            // progress reports, 50 and then 100.
            extended.QueueSettingsFile(usb1, file);
            extended.QueueSettingsFile(usb1, file);
            extended.WriteQueuedSettingsFilesToPhone(usb1);
            extended.WriteQueuedSettingsFilesToPhone(usb1);
            extended.WriteQueuedSettingsFilesToPhoneProgress -= onProgress;
            Assert.Equal(new[] { 50, 100 }, progress.ToArray());
            File.Delete(path);
        }

        [Fact]
        public void GetsModelInformationAndTestDefinitions()
        {
            var progress = new List<int>();
            EventHandler<ProgressEventArgs> onProgress = (s, e) => progress.Add(e.TotalActionProgress);
            extended.GetPhoneModelInfoProgress += onProgress;
            PhoneModelInformation model = extended.GetPhoneModelInfo(usb1, "RM-505");
            extended.GetPhoneModelInfoProgress -= onProgress;
            Assert.Equal("Model 2730", model.ModelName);
            Assert.Equal(new[] { "USB" }, model.ConnectionHardware.ToArray());
            Assert.True(model.SupportedFunctions.SettingsSupported);
            Assert.False(model.SupportedFunctions.BackupSupported);
            Assert.Equal(1, model.ModelImage.Width);
            // The handler is detached before this check, so only the two reports from this one
            // model lookup are counted.
            Assert.Equal(new[] { 50, 100 }, progress.ToArray());

            // The definitions come back as bytes, which are decoded here as UTF-8 into a
            // comma-separated list.
            IAsyncResult pending = extended.BeginGetPhoneTestDefinitions(usb1, "Model 5800", null, null);
            Assert.Equal("display,keypad,vibra", Encoding.UTF8.GetString(extended.EndGetPhoneTestDefinitions(pending)));
        }

        [Fact]
        public void ManualTestAsksTheUserAndReportsTheChoice()
        {
            string asked = null;
            // The handler records the question and answers No through ChoiceIdResult, which the
            // result below expects to show as failed.
            EventHandler<UserInteractionEventArgs> answer = (s, e) =>
            {
                asked = e.DialogMessage;
                e.ChoiceIdResult = ChoiceId.No;
            };
            extended.UserInteractionEvent += answer;
            byte[] result = extended.PhoneManualTest(usb1, Encoding.UTF8.GetBytes("keypad"));
            extended.UserInteractionEvent -= answer;
            // The question is expected to name the test and the model of the phone at USB1.
            Assert.Equal("Did the keypad test pass on Model 5800?", asked);
            Assert.Equal("keypad: failed", Encoding.UTF8.GetString(result));
        }

        [Fact]
        public void EveryListenerIsAskedAndTheAnswerKeepsTheSessionOfTheTest()
        {
            // Counts how many times the listener that does not answer is called.
            int asked = 0;
            EventHandler<UserInteractionEventArgs> listen = (s, e) => asked++;
            EventHandler<UserInteractionEventArgs> answer = (s, e) =>
            {
                // Another session starts a call on the same router before the answer goes back.
                module.SessionId = "other-session";
                // Makes two calls under the other session ID from inside the handler, then
                // restores the original ID before answering Yes.
                extended.SetApplicationInfo(new ApplicationInfo("Tests", "Back.Tests", "1.0"));
                extended.GetPhoneModelInfo(usb1, "RM-505");
                module.SessionId = "test-session";
                e.ChoiceIdResult = ChoiceId.Yes;
            };
            extended.UserInteractionEvent += listen;
            extended.UserInteractionEvent += answer;
            IAsyncResult pending = extended.BeginPhoneManualTest(usb1, Encoding.UTF8.GetBytes("display"), null, null);
            // Both handlers are detached right after Begin returns, so the count of 1 checked
            // below expects the question to have been raised once while they were attached.
            extended.UserInteractionEvent -= listen;
            extended.UserInteractionEvent -= answer;
            // Waits up to 20 seconds; the Yes answer is expected to give a passed result despite
            // the other session's calls in between.
            Assert.True(pending.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(20)));
            Assert.Equal("display: passed", Encoding.UTF8.GetString(extended.EndPhoneManualTest(pending)));
            Assert.Equal(1, asked);
        }

        /// <summary>
        /// An empty remotable type that gives a second RemotingHost something to serve.
        /// </summary>
        public class Probe : MarshalByRefObject
        {
        }

        [Fact]
        public void AnotherHostOnTheSharedEventChannelReportsThePortItListensOn()
        {
            var host = new RemotingHost(new RemotingHostInitParameters(typeof(Probe), "probe", "Probe", new ThreadSafeTracer("test")));
            // The port that the second host reports is expected to accept a real TCP connection.
            new TcpClient("127.0.0.1", host.ListeningPortNumber).Close();
            host.Dispose();
        }

        [Fact]
        public void FailedActionsReachTheCallerAsTheirExceptions()
        {
            // An unknown product code and a connection with no phone are each expected to raise
            // their own exception type.
            Assert.Throws<PhoneNotRecognizedException>(() => extended.GetPhoneModelInfo(usb1, "RM-000"));
            Assert.Throws<ConnectionNotFoundException>(() => extended.GetPhoneTestDefinitions(usb9, "Model 5800"));
        }
    }
}
