namespace Nokia.Omsi {
    using System;
    using System.Text;
    using Nokia.Omsi.Data;

    /// <summary>
    /// StartupProgress event arguments 
    /// </summary>
    public class StartupProgressEventArgs : EventArgs {
        private string description;
        private int progressInPercent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="progressInPercent">progress amount [0..100]</param>
        public StartupProgressEventArgs(int progressInPercent) {
            // Assigned through the property so the negative-value check also applies at
            // construction.
            Progress = progressInPercent;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="description">description of progress</param>
        /// <param name="progressInPercent">progress amount [0..100]</param>
        public StartupProgressEventArgs(string description, int progressInPercent) {
            Description = description;
            Progress = progressInPercent;
        }

        /// <summary>
        /// Progress Description
        /// </summary>
        public string Description {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// progress amount [0..100]
        /// </summary>
        public int Progress {
            get { return progressInPercent; }
            set {
                // Only negative values are rejected; nothing enforces the documented upper bound
                // of 100.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("progressInPercent");

                progressInPercent = value;
            }
        }

        /// <summary>
        /// To String
        /// </summary>
        /// <returns>string value</returns>
        public override string ToString() {
            StringBuilder stateStr = new StringBuilder();

            stateStr.Append(base.ToString()).Append(Environment.NewLine).
                AppendFormat("Description: {0}, ", Description).
                AppendFormat("Progress: {0}, ", Progress);

            return stateStr.ToString();
        }
    }

    /// <summary>
    /// OMSI Progress information.
    /// </summary>
    public class ProgressEventArgs : EventArgs {
        private int elapsedBytes;
        private int totalBytes;
        private int totalTimeMs;
        private bool isExtendedProgressInfo;
        private int elapsedTimeMs;
        private ActivityCode activityCode;
        private string activityName;
        private int activityProgress;
        private int totalActionProgress;

        /// <summary>
        /// activityName must not be null; Split on null throws NullReferenceException before any
        /// extended fields are set.
        /// </summary>
        private void Init(int activityCode, string activityName, int activityProgress, int totalActionProgress) {
            // Enum.ToObject does not validate, so a code outside the defined ActivityCode members
            // is kept as a raw numeric value rather than rejected.
            this.activityCode = (ActivityCode) Enum.ToObject(typeof (ActivityCode), activityCode);
            this.activityName = activityName;
            this.activityProgress = activityProgress;
            this.totalActionProgress = totalActionProgress;

            // Extended activity names carry four colon-separated integers: elapsed bytes, total
            // bytes, elapsed time, total time; for example "512:2048:1000:4000" gives 512, 2048,
            // 1000 and 4000.
            string[] activityNameChunks = activityName.Split(new[] {':'});

            // Any other chunk count, such as plain text without colons, leaves the flag false and
            // the byte and time fields at 0.
            if (activityNameChunks.Length == 4) {
                isExtendedProgressInfo = true;

                // A single unparsable chunk clears the flag, but the fields that did parse keep
                // their values, so the fields are only meaningful when IsExtendedProgressInfo is
                // true.
                if (!int.TryParse(activityNameChunks[0], out elapsedBytes)) {
                    isExtendedProgressInfo = false;
                }

                if (!int.TryParse(activityNameChunks[1], out totalBytes)) {
                    isExtendedProgressInfo = false;
                }

                if (!int.TryParse(activityNameChunks[2], out elapsedTimeMs)) {
                    isExtendedProgressInfo = false;
                }

                if (!int.TryParse(activityNameChunks[3], out totalTimeMs)) {
                    isExtendedProgressInfo = false;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProgressEventArgs(int activityCode, string activityName, int activityProgress, int totalActionProgress) {
            Init(activityCode, activityName, activityProgress, totalActionProgress);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProgressEventArgs(ProgressReport progressReportData) {
            // Checked here because Init would otherwise fail on the first property access with a
            // less specific error.
            if (progressReportData == null) {
                throw new ArgumentNullException("progressReportData");
            }

            Init(progressReportData.ActivityCode, progressReportData.ActivityName, progressReportData.ActivityProgress,
                 progressReportData.TotalActionProgress);
        }

        /// <summary>
        /// Data bytes transferred so far.
        /// </summary>
        public int ElapsedBytes {
            get { return elapsedBytes; }
        }

        /// <summary>
        /// Total amount of data, in octets, that are to be transferred.
        /// </summary>
        public int TotalBytes {
            get { return totalBytes; }
        }

        /// <summary>
        /// Elapsed time, in seconds.
        /// </summary>
        public int ElapsedTime {
            // The field is named in milliseconds while the summary says seconds; the value is
            // returned exactly as parsed from the activity name, with no unit conversion.
            get { return elapsedTimeMs; }
        }

        /// <summary>
        /// Total time, in seconds that the service estimates will be required to complete the task.
        /// </summary>
        /// <remarks>
        /// These progress fields are not available always even though the client has used
        /// MonitorDetail in the application registration (StartSession). In that case the
        /// ActivityName contains only OMSI type 1 text (always MonitorDetail field matters).
        /// Return: >= 0
        /// </remarks>
        public int TotalTime {
            get { return totalTimeMs; }
        }

        /// <summary>
        /// If set, this instance contains all progress information otherwise some information
        /// is missing. Use ActivityName field to get OMSI level 1 information.
        /// </summary>
        public bool IsExtendedProgressInfo {
            get { return isExtendedProgressInfo; }
        }

        ///<summary>
        /// Indicates the current activity that the service is engaged in.
        ///</summary>
        ///<value>
        /// Code for the current phone service activity.
        ///</value>
        public ActivityCode ActivityCode {
            get { return activityCode; }
        }

        /// <summary>
        /// Text identifier.
        /// Can empty string.
        /// There are two different formats for the string depending on the transferred monitoring data type.
        /// If service is transferring plain text info, the case is considered to be simple and
        /// the primary monitoring data is transferred.
        /// If service includes specific progress information, all information is available and the ActivityName field
        /// contains also progress information about activity. These progress fields are not always available.
        /// In these cases the ActivityName field consists of plain text information.
        /// </summary>
        /// <remarks>
        /// The plain simple ActivityName format is fixed as follows:
        /// - Only one field: required
        /// </remarks>
        public string ActivityName {
            get { return activityName; }
        }

        ///<summary>
        /// Current progress status toward completion of a task.
        ///</summary>
        public int ActivityProgress {
            get { return activityProgress; }
        }

        /// <summary>
        /// Percentage of the total progress that the action has completed.
        /// </summary>
        public int TotalActionProgress {
            get { return totalActionProgress; }
        }

        /// <summary>
        /// To String
        /// </summary>
        /// <returns>string value</returns>
        public override string ToString() {
            StringBuilder stateStr = new StringBuilder();

            stateStr.Append(base.ToString()).Append(Environment.NewLine).
                AppendFormat("ElapsedBytes: {0}, ", ElapsedBytes).
                AppendFormat("TotalBytes: {0}, ", TotalBytes).
                AppendFormat("ElapsedTime: {0}, ", ElapsedTime).
                AppendFormat("TotalTime: {0}, ", TotalTime).
                AppendFormat("IsExtendedProgressInfo: {0}, ", IsExtendedProgressInfo).
                AppendFormat("ActivityCode: {0}, ", ActivityCode).
                AppendFormat("ActivityName: {0}, ", ActivityName).
                AppendFormat("ActivityProgress: {0}, ", ActivityProgress).
                AppendFormat("TotalActionProgress: {0}", TotalActionProgress);

            return stateStr.ToString();
        }
    }

    /// <summary>
    /// Phone connected event arguments.
    /// </summary>
    public class PhoneConnectedEventArgs : EventArgs {
        private Data.Connection omsiDeviceConnection;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connection">Nokia.Omsi.Data.Connection</param>
        public PhoneConnectedEventArgs(Data.Connection connection) {
            if (connection == null) {
                // The reported parameter name differs from the actual parameter name "connection".
                throw new ArgumentNullException("omsiConnection");
            }

            omsiDeviceConnection = connection;
        }

        /// <summary>
        /// Connection
        /// </summary>
        public Data.Connection OmsiDeviceConnection {
            get { return omsiDeviceConnection; }
        }

        /// <summary>
        /// To String
        /// </summary>
        /// <returns>string value</returns>
        public override string ToString() {
            StringBuilder stateStr = new StringBuilder();

            stateStr.Append(base.ToString()).Append(Environment.NewLine).
                AppendFormat("Connection: {0}, ", omsiDeviceConnection);

            return stateStr.ToString();
        }
    }

    /// <summary>
    /// User Interaction event arguments
    /// </summary>
    public class UserInteractionEventArgs : EventArgs {
        private UserInteraction userInteractionData;
        private ChoiceId choiceId;
        private string textResult;

        /// <summary>
        /// Constructor
        /// </summary>
        public UserInteractionEventArgs(int dialogCode, int dialogType, string dialogTitle, string dialogMessage,
                                        string[] texts, int choiceSet) {
            userInteractionData =
                new UserInteraction(dialogCode, dialogType, dialogTitle, dialogMessage, texts, choiceSet);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UserInteractionEventArgs(UserInteraction userInteractionData) {
            if (userInteractionData == null) {
                throw new ArgumentNullException("userInteractionData");
            }

            // Copies the incoming dialog data, so later changes to the caller's instance do not
            // alter these event arguments.
            this.userInteractionData = new UserInteraction(userInteractionData);
        }

        /// <summary>
        /// Dialog code
        /// </summary>
        public DialogCode DialogCode {
            get { return userInteractionData.DialogCode; }
        }

        /// <summary>
        /// Type of the request - what kind of info/action service is asking for
        /// </summary>
        public DialogType DialogType {
            get { return userInteractionData.DialogType; }
        }

        /// <summary>
        /// Dialog title
        /// </summary>
        public string DialogTitle {
            get { return userInteractionData.DialogTitle; }
        }

        /// <summary>
        /// Message to user
        /// </summary>
        public string DialogMessage {
            get { return userInteractionData.DialogMessage; }
        }

        /// <summary>
        /// Texts, if any
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> Texts {
            get { return userInteractionData.Texts; }
        }

        /// <summary>
        /// Choices
        /// </summary>
        public ChoiceSet ChoiceSet {
            get { return userInteractionData.ChoiceSet; }
        }

        /// <summary>
        /// Returned choice id as enum value
        /// </summary>
        public ChoiceId ChoiceIdResult {
            // Defaults to the enum's zero value until a handler sets it; the handler's choice is
            // read back after the event is raised.
            get { return choiceId; }
            set { choiceId = value; }
        }

        /// <summary>
        /// Returned text
        /// </summary>
        public string TextResult {
            // Stays null unless a handler supplies text.
            get { return textResult; }
            set { textResult = value; }
        }

        /// <summary>
        /// To String
        /// </summary>
        /// <returns>string value</returns>
        public override string ToString() {
            StringBuilder stateStr = new StringBuilder();

            stateStr.Append(base.ToString()).Append(Environment.NewLine).
                Append(userInteractionData).Append(Environment.NewLine).
                AppendFormat("ChoiceIdResult: {0}, ", ChoiceIdResult).
                AppendFormat("TextResult: {0}, ", TextResult);

            return stateStr.ToString();
        }
    }
}
