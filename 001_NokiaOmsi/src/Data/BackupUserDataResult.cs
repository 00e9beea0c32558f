using System;
using System.Collections.Generic;
using System.Text;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// BackupUserDataResult contains the results from user data backup operation.
    /// </summary>
    public sealed class BackupUserDataResult
    {
        private string[] failedSettings;
        private string backupId;

        /// <summary>
        /// Creates a new instance of <code>BackupUserDataResult</code>.
        /// </summary>
        /// <param name="failedSettings">
        /// An array containing names of the data packs,
        /// that failed when trying to backup them.
        /// <p />
        /// Can be <code>null</code>.
        /// <p />
        /// Must not contain duplicates.
        /// </param>
        /// <param name="backupId">
        /// Unique identifier that identifies the data backup and that
        /// is needed for restore of data to a target device. This backup ID is
        /// associated with the particular source device from which the backup was taken.
        /// Backup ID is a value that is transferable between PC's.
        /// <p />
        /// Must not be  an empty string (<code>""</code>),
        /// <code>null</code> or contain whitespace characters.
        /// </param>
        public BackupUserDataResult(string[] failedSettings, string backupId)
        {
            // Only null and empty are rejected here; whitespace inside the ID and duplicates in
            // failedSettings are not checked, despite the parameter docs. The exception's message
            // text is the word backupID, not a parameter name.
            if (String.IsNullOrEmpty(backupId))
            {
                throw new ArgumentException("backupID");
            }
            
            // A null list becomes an empty array so FailedSettings and ToString can enumerate
            // without a null check. Null entries inside a given array are kept.
            this.failedSettings = (failedSettings == null) ? new string[0] : failedSettings;
            this.backupId = backupId;
        }

        /// <summary>
        /// Gets the names of the data packs that failed when trying to backup them.
        /// </summary>
        /// <value>
        /// A collection of strings containing zero or more data pack names
        /// that represent user data, for which backup has failed due to ServiceLayer
        /// internal reasons.
        /// <p />
        /// Can be an empty collection (<code>{}</code>),
        /// and will not contain <code>null</code> values.
        /// </value>
        public IEnumerable<string> FailedSettings
        {
            get
            {
                return failedSettings;
            }
        }

        /// <summary>
        /// Gets the backup ID as a result of an earlier GetUserData call.
        /// <p />
        /// Backup ID is a value that is transferable between PC's.
        /// </summary>
        /// <value>
        /// A string containing a backup ID, specific to the source device and underling
        /// account.
        /// </value>
        public string BackupId
        {
            get
            {
                return backupId;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            sb.Append(base.ToString()).Append(":").Append(Environment.NewLine)
              .AppendFormat("BackupId: {0}{1}", BackupId, Environment.NewLine)
              .Append("Failed values:").Append(Environment.NewLine);
              
            // Lists each failed data pack on its own line; with none, only the header line is
            // written.
            foreach (string s in FailedSettings)
            {
                sb.Append(s).Append(Environment.NewLine);
            }
            
            return sb.ToString();
        }
    }
}
