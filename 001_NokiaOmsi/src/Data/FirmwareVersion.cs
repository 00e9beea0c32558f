namespace Nokia.Omsi.Data {
    using System;
    using System.Text;

    /// <summary>
    /// Information about different variants and software releases. ! Note ! Firmware version !=
    /// Download version
    /// </summary>
    public sealed class FirmwareVersion {
        private string firmwareVersionID;
        private string version;
        private string productConfiguration;
        private string description;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="versionId">Firmware version ID</param>
        /// <param name="version">Version, i.e. "3.27"</param>
        /// <param name="productConfiguration">String containing firmware product configuration for example "RM-38_310w38_APAC / RM-42"</param>
        /// <param name="description">Firmware description</param>
        public FirmwareVersion(string versionId, string version, string productConfiguration, string description) {
            // Values are stored without validation, so any of them may be null and ToString prints
            // them as empty.
            this.firmwareVersionID = versionId;
            this.version = version;
            this.productConfiguration = productConfiguration;
            this.description = description;
        }

        /// <summary>
        /// Firmware version ID This value must be passed to UpdateEntireSoftware(Repair) operation
        /// when installing a new or different firmware version.
        /// </summary>
        public string FirmwareVersionID {
            // Pass this ID, not Version, when requesting a specific firmware; the class summary
            // notes that a firmware version differs from a download version.
            get { return firmwareVersionID; }
        }

        ///<summary>
        /// Firmware version in A.B format.
        /// </summary>
        public string Version {
            get { return version; }
        }

        ///<summary>
        /// Firmware product configuration.
        /// </summary>
        public string ProductConfiguration {
            get { return productConfiguration; }
        }

        ///<summary>
        /// Description string of the firmware version.
        /// </summary>
        public string Description {
            get { return description; }
        }

        /// <summary>
        /// To String
        /// </summary>
        /// <returns>string value</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();

            // Each field goes on its own line, after the type name and a colon.
            builder.Append(base.ToString()).Append(":").Append(Environment.NewLine).
                AppendFormat("FirmwareVersionID: {0}{1}", FirmwareVersionID, Environment.NewLine).
                AppendFormat("Version: {0}{1}", Version, Environment.NewLine).
                AppendFormat("ProductConfiguration: {0}{1}", ProductConfiguration, Environment.NewLine).
                AppendFormat("Description: {0}{1}", Description, Environment.NewLine);

            return builder.ToString();
        }
    }
}
