// Stand-in host service of the phone extension interface, and the proxy through which it sends
// its events to the URL that the library gave with SetClientWebServiceUrl.
namespace Nokia.Omsi.Internal.Messaging.Extended.v10.Client
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Remoting.Metadata.W3cXsd2001;
    using System.Text;
    using Nokia.Omsi.Internal.Messaging.DataTypes;
    using Nokia.Omsi.Internal.Messaging.DataTypes.Extended;
    using Nokia.Omsi.Internal.Messaging.Extended.v10.Server;
    using NslHost;

    public class RemotingNokiaServiceLayerOmsiEx1Client : MarshalByRefObject
    {
        private const int ConnectionNotFound = 201;
        private const int PhoneNotRecognized = 302;
        private const int CustomDialog = 1000;
        private const int ChoiceSetYesNo = 3;
        private const int ChoiceYes = 5;

        private readonly ConcurrentDictionary<string, Dictionary<string, object>> settings = new ConcurrentDictionary<string, Dictionary<string, object>>();
        private readonly ConcurrentDictionary<string, string> eventUrls = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, BlockingCollection<int>> pendingChoices = new ConcurrentDictionary<string, BlockingCollection<int>>();
        private int moduleResponseTimeout = 60;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        private int Keep(string sessionId, string name, object value)
        {
            var sessionSettings = settings.GetOrAdd(sessionId, id => new Dictionary<string, object>());
            lock (sessionSettings)
            {
                sessionSettings[name] = value;
            }
            Console.WriteLine("Session {0}: {1} = {2}", sessionId, name, value);
            return 0;
        }

        private static Phone PhoneAt(string connectionId)
        {
            Phone phone = Phone.AtConnection(connectionId);
            if (phone == null)
            {
                throw new ArgumentException("No phone at connection " + connectionId + ".");
            }
            return phone;
        }

        public int SetUserGroup(string NolUrl, string NolUsername, string NolPassword, string PostiUrl, string SessionId)
        {
            return Keep(SessionId, "UserGroup", string.Join(" ", NolUrl, NolUsername, PostiUrl));
        }

        public int SetUsbPortCount(int NumberOfUsbPorts, string SessionId) { return Keep(SessionId, "UsbPortCount", NumberOfUsbPorts); }

        public int SetDeadPhoneRecovery(int RecoveryEnabled, string SessionId) { return Keep(SessionId, "DeadPhoneRecovery", RecoveryEnabled); }

        public int SetSimCardCheck(int CheckEnabled, string SessionId) { return Keep(SessionId, "SimCardCheck", CheckEnabled); }

        public int SetProductBlocking(int BlockingEnabled, string SessionId) { return Keep(SessionId, "ProductBlocking", BlockingEnabled); }

        public int SetFirmwareVersionFilter(int FirmwareVersionFilter, int DowngradeEnabled, string SessionId)
        {
            return Keep(SessionId, "FirmwareVersionFilter", FirmwareVersionFilter + "/" + DowngradeEnabled);
        }

        public int SetDownloadOptionalFiles(int DownloadOptionalFiles, string SessionId) { return Keep(SessionId, "DownloadOptionalFiles", DownloadOptionalFiles); }

        public int SetApplicationInfo(string ApplicationVendor, string ApplicationName, string ApplicationVersion, string SessionId)
        {
            return Keep(SessionId, "ApplicationInfo", string.Join(" ", ApplicationVendor, ApplicationName, ApplicationVersion));
        }

        public int SetClientWebServiceUrl(string ClientWebServiceUrl, string SessionId)
        {
            eventUrls[SessionId] = Program.Local(ClientWebServiceUrl);
            return Keep(SessionId, "ClientWebServiceUrl", ClientWebServiceUrl);
        }

        public int GetModuleResponseTimeout()
        {
            return moduleResponseTimeout;
        }

        public int SetModuleResponseTimeout(int Seconds)
        {
            moduleResponseTimeout = Seconds;
            return 0;
        }

        public int DoesPreserveUserDataOverFlash(string ConnectionId, string ModelIdentifier, string SessionId)
        {
            Phone phone = PhoneAt(ConnectionId);
            return phone["model"] == ModelIdentifier && phone["preservesUserData"] == "1" ? 1 : 0;
        }

        public string GetTerminalPsn(string ConnectionId, string SessionId)
        {
            return PhoneAt(ConnectionId)["psn"];
        }

        public NslExtendedPhoneInfo GetExtendedPhoneInfo(string ConnectionId, string SessionId)
        {
            Phone phone = PhoneAt(ConnectionId);
            return new NslExtendedPhoneInfo
            {
                PSN = phone["psn"], PRIVersion = phone["pri"], PRLVersion = phone["prl"], ERIVersion = phone["eri"],
                AutomaticCustomerWarrantyDateCode = phone["warranty"], NumberOfNAMs = int.Parse(phone["nams"]),
                ERISupported = int.Parse(phone["eriSupported"]), PRLSupported = int.Parse(phone["prlSupported"]),
            };
        }

        public string LoadSettingsFromFile(string ConnectionId, NslSettingsFile SettingsFile, string SessionId)
        {
            PhoneAt(ConnectionId);
            return File.ReadAllText(SettingsFile.settingsFilePathName);
        }

        public int SaveSettingsToFile(string ConnectionId, NslSettingsFile SettingsFile, string Settings, string SessionId)
        {
            PhoneAt(ConnectionId);
            File.WriteAllText(SettingsFile.settingsFilePathName, Settings);
            return 0;
        }

        public int QueueSettingsFile(string ConnectionId, NslSettingsFile SettingsFile, string SessionId)
        {
            Phone phone = PhoneAt(ConnectionId);
            lock (phone)
            {
                phone.QueuedSettingsFiles.Enqueue(SettingsFile.settingsFilePathName);
            }
            return 0;
        }

        /// <summary>Runs an action on another thread, after the call that started it has answered.</summary>
        private int Start(string sessionId, string actionId, string connectionId, Action<NokiaServiceLayerOmsiExEvents1Server, Phone> action)
        {
            var events = (NokiaServiceLayerOmsiExEvents1Server)Activator.GetObject(typeof(NokiaServiceLayerOmsiExEvents1Server), eventUrls[sessionId]);
            Program.Later(() =>
            {
                Phone phone = Phone.AtConnection(connectionId);
                if (phone == null)
                {
                    events.ActionFailed(actionId, ConnectionNotFound, "No phone at connection " + connectionId + ".");
                    return;
                }
                action(events, phone);
            });
            return 0;
        }

        public int GetPhoneModelInfoAsync(string ConnectionId, string ProductType, string SessionId, string ActionId)
        {
            return Start(SessionId, ActionId, ConnectionId, (events, phone) =>
            {
                Phone model = Phone.All.FirstOrDefault(p => p["productType"] == ProductType);
                if (model == null)
                {
                    events.ActionFailed(ActionId, PhoneNotRecognized, "Unknown product type " + ProductType + ".");
                    return;
                }
                events.ProgressReport(ActionId, 101, "Contacting phone", 50, 50);
                string functions = model["functions"];
                var information = new PhoneModelInformation
                {
                    modelName = model["model"],
                    connectionHardware = model["hardware"].Split(','),
                    supportedFunctions = new FunctionSupport
                    {
                        usageSupported = functions.Contains("usage"), backupSupported = functions.Contains("backup"),
                        partialbackupSupported = functions.Contains("partialbackup"), recoverySupported = functions.Contains("recovery"),
                        settingsSupported = functions.Contains("settings"), selftestSupported = functions.Contains("selftest"),
                    },
                    modelImage = new SoapBase64Binary(Convert.FromBase64String(model["image"])),
                };
                events.ProgressReport(ActionId, 101, "Contacting phone", 100, 100);
                events.GetPhoneModelInfoAsyncResult(ActionId, information, model["salesName"]);
            });
        }

        public int WriteQueuedSettingsFilesToPhoneAsync(string ConnectionId, string SessionId, string ActionId)
        {
            return Start(SessionId, ActionId, ConnectionId, (events, phone) =>
            {
                List<string> files;
                lock (phone)
                {
                    files = phone.QueuedSettingsFiles.ToList();
                    phone.QueuedSettingsFiles.Clear();
                }
                for (int i = 0; i < files.Count; i++)
                {
                    phone.AppliedSettings.Add(File.ReadAllText(files[i]));
                    int progress = (i + 1) * 100 / files.Count;
                    events.ProgressReport(ActionId, 1, "Writing " + Path.GetFileName(files[i]), progress, progress);
                }
                events.WriteQueuedSettingsFilesToPhoneAsyncResult(ActionId);
            });
        }

        public void getPhoneTestDefinitions(string deviceConnectionID, string phoneModelName, string sessionID, string actionID)
        {
            Start(sessionID, actionID, deviceConnectionID, (events, phone) =>
            {
                Phone model = Phone.All.FirstOrDefault(p => p["model"] == phoneModelName);
                if (model == null)
                {
                    events.ActionFailed(actionID, PhoneNotRecognized, "Unknown phone model " + phoneModelName + ".");
                    return;
                }
                events.getPhoneTestDefinitionsResult(actionID, new SoapBase64Binary(Encoding.UTF8.GetBytes(model.Data.Element("tests").Value)));
            });
        }

        /// <summary>Asks the user whether the test passed on the phone and reports the answer as the result.</summary>
        public void phoneManualTest(string deviceConnectionID, byte[] testSet, string sessionID, string actionID)
        {
            // The answer is taken only from the session that started the test.
            string pending = sessionID + " " + actionID;
            var choices = pendingChoices[pending] = new BlockingCollection<int>();
            Start(sessionID, actionID, deviceConnectionID, (events, phone) =>
            {
                string test = Encoding.UTF8.GetString(testSet);
                events.ProgressReport(actionID, 101, "Running " + test, 0, 0);
                events.userInteraction(actionID, CustomDialog, 0, "Manual test",
                    "Did the " + test + " test pass on " + phone["model"] + "?", new[] { test }, ChoiceSetYesNo);
                int choice = choices.Take();
                pendingChoices.TryRemove(pending, out choices);
                events.ProgressReport(actionID, 101, "Running " + test, 100, 100);
                string result = test + ": " + (choice == ChoiceYes ? "passed" : "failed");
                events.phoneManualTestResult(actionID, new SoapBase64Binary(Encoding.UTF8.GetBytes(result)));
            });
        }

        public void userInteractionResult(string sessionID, int choiceID, string textResult, string actionID)
        {
            pendingChoices[sessionID + " " + actionID].Add(choiceID);
        }
    }
}

namespace Nokia.Omsi.Internal.Messaging.Extended.v10.Server
{
    using System;
    using System.Runtime.Remoting.Metadata.W3cXsd2001;
    using Nokia.Omsi.Internal.Messaging.DataTypes;

    /// <summary>
    /// Proxy type of the library's extension event listener: the host calls it through a remoting
    /// proxy, so these bodies run in the library, never here.
    /// </summary>
    public class NokiaServiceLayerOmsiExEvents1Server : MarshalByRefObject
    {
        public void ActionFailed(string ActionId, int ResultCode, string Description) { }

        public void ProgressReport(string ActionId, int ActivityCode, string ActivityName, int ActivityProgress, int TotalActionProgress) { }

        public void GetPhoneModelInfoAsyncResult(string ActionId, PhoneModelInformation PhoneModelInformation, string SalesName) { }

        public void WriteQueuedSettingsFilesToPhoneAsyncResult(string ActionId) { }

        public void userInteraction(string actionID, int dialogCode, int dialogType, string dialogTitle, string dialogMessage, string[] texts, int choiceSet) { }

        public void getPhoneTestDefinitionsResult(string actionID, SoapBase64Binary testDefinitions) { }

        public void phoneManualTestResult(string actionID, SoapBase64Binary fullResult) { }
    }
}
