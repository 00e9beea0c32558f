namespace Nokia.Omsi.Data
{
    using System;
    using System.Text;

    /// <summary>
    /// Update phone operation parameters.
    /// </summary>
    public sealed class UpdatePhoneParameters
    {
        private PhoneIdentifier phoneIdentifier;
        private string modelName;
        private bool ignorePhone;
        private UpdateFirmware updateFirmware;
        private bool refurbish;
        private string versionId;
        private string backupId;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UpdatePhoneParameters()
        {

        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="phoneIdentifier">Phone to be updated</param>
        /// <param name="modelName">Phone type</param>
        /// <param name="ignorePhone">Ignore phone</param>
        /// <param name="updateFirmware">Update FW</param>
        /// <param name="refurbish">Refurbish</param>
        /// <param name="versionId">VersionId to use</param>
        /// <param name="backupId">BackupId to use</param> 
        public UpdatePhoneParameters(
            PhoneIdentifier phoneIdentifier,
            string modelName,
            bool ignorePhone,
            UpdateFirmware updateFirmware,
            bool refurbish,
            string versionId,
            string backupId)
        {
            // Each value goes through its property setter, so a null modelName, versionId or
            // backupId throws ArgumentNullException here instead of being stored.
            PhoneIdentifier = phoneIdentifier;
            ModelName = modelName;
            IgnorePhone = ignorePhone;
            UpdateFirmware = updateFirmware;
            Refurbish = refurbish;
            VersionId = versionId;
            // Fields not assigned by the default constructor stay null or false; the null checks
            // only run when a string property is set.
            BackupId = backupId;
        }
        /// <summary>
        /// Update phone operation parameters object
        /// </summary>
        /// <returns>Update phone operation parameters</returns>
        public override string ToString()
        {
            // Lists every property on its own line after the runtime type name, so nulls show up
            // as empty values rather than failing.
            StringBuilder returnString = new StringBuilder();
            returnString.Append(base.ToString()).Append(":").Append(Environment.NewLine).
                AppendFormat("PhoneIdentifier: {0}{1}", PhoneIdentifier, Environment.NewLine).
                AppendFormat("ModelName: {0}{1}", ModelName, Environment.NewLine).
                AppendFormat("BackupId: {0}{1}", BackupId, Environment.NewLine).
                AppendFormat("VersionId: {0}{1}", VersionId, Environment.NewLine).
                AppendFormat("IgnorePhone: {0}{1}", IgnorePhone, Environment.NewLine).
                AppendFormat("Refurbish: {0}{1}", Refurbish, Environment.NewLine).
                AppendFormat("UpdateFirmware: {0}{1}", UpdateFirmware, Environment.NewLine);
            return returnString.ToString();
        }
        /// <summary>
        /// Using phone object
        /// </summary>
        public PhoneIdentifier PhoneIdentifier
        {
            get { return phoneIdentifier; }
            set { phoneIdentifier = value; }
        }
        /// <summary>
        /// ModelName, null is not accepted value for the interface to avoid passing null object to OMSI API.
        /// </summary>
        public string ModelName
        {
            get { return modelName; }
            set
            {
                // Null is refused, but an empty string is accepted and stored as is.
                CheckValueForNull(value);
                modelName = value;
            }
        }
        /// <summary>
        /// Backup Id, null is not accepted value for the interface to avoid passing null object to OMSI API.
        /// </summary>
        public string BackupId
        {
            get { return backupId; }
            set
            {
                // Same rule as ModelName: only null throws, an empty string is stored.
                CheckValueForNull(value);
                backupId = value;
            }
        }
        /// <summary>
        /// Version Id, null is not accepted value for the interface to avoid passing null object to OMSI API.
        /// </summary>
        public string VersionId
        {
            get { return versionId; }
            set
            {
                // Same rule as ModelName: only null throws, an empty string is stored.
                CheckValueForNull(value);
                versionId = value;
            }
        }
        /// <summary>
        /// Set true for ignore phone
        /// </summary>
        public bool IgnorePhone
        {
            get { return ignorePhone; }
            set { ignorePhone = value; }
        }
        /// <summary>
        /// Set true for refurbish
        /// </summary>
        public bool Refurbish
        {
            get { return refurbish; }
            set { refurbish = value; }
        }
        /// <summary>
        /// Update FW type
        /// </summary>
        public UpdateFirmware UpdateFirmware
        {
            get { return updateFirmware; }
            set { updateFirmware = value; }
        }
        /// <summary>
        /// The exception always reports the parameter name "value", not the property that was being
        /// set.
        /// </summary>
        private static void CheckValueForNull(object value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
        }
    }
}
