using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Data object that contains information about software versions.
    /// </summary>
    public sealed class UpdateInformation
    {
        /// <summary>
        /// List of available software versions.
        /// </summary>
        private List<FirmwareVersion> firmwareVersions;

        /// <summary>
        /// Default software version of the phone model category.
        /// </summary>
        private FirmwareVersion defaultFirmwareVersion;

        /// <summary>
        /// Are high level update operation supported or not.
        /// </summary>
        private bool highLevelUpdateSupported;

        /// <summary>
        /// No XML doc comment here; the value is passed straight through from the constructor.
        /// </summary>
        private FirmwareUpdateRecommended firmwareUpdateRecommended;

        /// <summary>
        /// Creates new UpdateInformation object.
        /// </summary>
        /// <param name="firmwareVersions">A list of available software versions.</param>
        /// <param name="defaultFirmwareVersion">A default software version for a phone.</param>
        /// <param name="highLevelUpdateSupported">Are high level update operation supported or not.</param>
        public UpdateInformation(IList<FirmwareVersion> firmwareVersions, FirmwareVersion defaultFirmwareVersion, 
                                 bool highLevelUpdateSupported, FirmwareUpdateRecommended fwUpdateRecommended)
        {
            //If firmwareVersions == null then defaultFirmwareVersion must also be null
            if (firmwareVersions == null)
            {
                // A null list is treated as empty. The empty list leaves both
                // this.firmwareVersions and the default as null.
                firmwareVersions = new FirmwareVersion[0];
            }

            // With no versions, FirmwareVersions returns null rather than an empty collection.
            if (firmwareVersions.Count > 0)
            {
                this.firmwareVersions = new List<FirmwareVersion>();

                foreach (FirmwareVersion fwVersion in firmwareVersions)
                {
                    this.firmwareVersions.Add(fwVersion);

                    // The default is kept only if its ID matches a listed version, so an unmatched
                    // default ends up null. IDs are compared with ==, which for strings is an
                    // ordinal value comparison.
                    if (defaultFirmwareVersion != null)
                    {
                        if (fwVersion.FirmwareVersionID == defaultFirmwareVersion.FirmwareVersionID)
                        {
                            this.defaultFirmwareVersion = defaultFirmwareVersion;
                        }
                    } 
                }
            }

            this.firmwareUpdateRecommended = fwUpdateRecommended;
            this.highLevelUpdateSupported = highLevelUpdateSupported;
        }

        /// <summary>
        /// Retrieves a read only collection of any specific available software versions 
        /// of the phone.
        /// </summary>
        public ReadOnlyCollection<FirmwareVersion> FirmwareVersions
        {
            get
            {
                // Null means no versions were supplied; callers must check for null before
                // enumerating.
                if (firmwareVersions == null)
                {
                    return null;
                }
                // A read-only wrapper over the live list, not a copy.
                return firmwareVersions.AsReadOnly();
            }
        }

        /// <summary>
        /// Retrieves a default software version of a phone.
        /// </summary>
        public FirmwareVersion DefaultFirmware
        {
            get { return this.defaultFirmwareVersion; }
        }

        public FirmwareUpdateRecommended FirmwareUpdateRecommended
        {
            get { return this.firmwareUpdateRecommended; }
        }

        /// <summary>
        /// Are high level update operation supported or not.
        /// </summary>
        public bool HighLevelUpdateSupported
        {
            get { return this.highLevelUpdateSupported; }
        }

        public override string ToString()
        {
            StringBuilder report = new StringBuilder();
            report.Append(base.ToString()).Append(":").Append(Environment.NewLine);
            report.AppendFormat("DefaultFirmware: {0}{1}", this.DefaultFirmware, Environment.NewLine);
            report.AppendFormat("FirmwareUpdateRecommended: {0}{1}", this.FirmwareUpdateRecommended, Environment.NewLine);
            report.AppendFormat("HighLevelUpdateSupported: {0}{1}", this.HighLevelUpdateSupported, Environment.NewLine);
            report.Append("FirmwareVersions:").Append(Environment.NewLine);
            // Skips the loop when there are no versions, so the output ends with an empty
            // "FirmwareVersions:" line.
            if (this.FirmwareVersions != null)
            {
                foreach (FirmwareVersion fw in this.FirmwareVersions)
                {
                    report.Append(fw).Append(Environment.NewLine);
                }
            }
            return report.ToString();
        }
        
    }
}
