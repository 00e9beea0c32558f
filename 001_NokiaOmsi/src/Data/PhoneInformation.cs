/*
 * Holds the details reported for one connected phone: firmware version, hardware and serial
 * identifiers, model name and image, PSN, phone identifier, partial backup options and supported
 * functions. An instance can be built empty and filled later through the read-write properties, or
 * built in one step through the constructor that rejects null arguments. ToString writes each
 * value except the image on its own line for logging.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Represents the data of a connected phone.
    /// </summary>
    public class PhoneInformation
    {
        private FirmwareVersion firmwareVersion;
        private string hardwareID;
        private string modelName;
        private string serialNumber;
        private Bitmap modelImage;
        private string terminalPsn;

        private PhoneIdentifier phoneId;
        private IList<PartialBackupOption> partialBackupOptions;
        private FunctionSupport supportedFunctions;

        /// <summary>
        /// Leaves every field null; values arrive only through the setters, so any property may
        /// read null until it is set.
        /// </summary>
        public PhoneInformation()
        { }

        /// <summary>
        /// Rejects a null for every argument except modelName, which may stay null; all checks run
        /// before any field is assigned, so a failed call leaves no partly filled object.
        /// </summary>
        public PhoneInformation(FirmwareVersion firmwareVersion,
            string hardwareID,
            string modelName, string serialNumber,
            Bitmap modelImage, string terminalPsn, PhoneIdentifier phoneId,
            List<PartialBackupOption> partialBackupOptions, FunctionSupport supportedFunctions)
        {
            if (firmwareVersion == null)
            {
                throw new ArgumentNullException("firmwareVersion");
            }
            if (hardwareID == null)
            {
                throw new ArgumentNullException("hardwareID");
            }
            if (serialNumber == null)
            {
                throw new ArgumentNullException("serialNumber");
            }
            if (modelImage == null)
            {
                throw new ArgumentNullException("modelImage");
            }
            if (terminalPsn == null)
            {
                throw new ArgumentNullException("terminalPsn");
            }
            if (phoneId == null)
            {
                throw new ArgumentNullException("phoneId");
            }
            if (partialBackupOptions == null)
            {
                throw new ArgumentNullException("partialBackupOptions");
            }
            if (supportedFunctions == null)
            {
                throw new ArgumentNullException("supportedFunctions");
            }

            this.phoneId = phoneId;
            this.firmwareVersion = firmwareVersion;
            this.hardwareID = hardwareID;
            this.modelName = modelName;
            this.serialNumber = serialNumber;
            // Stores the caller's list reference, not a copy, so later changes the caller makes to
            // that list show through PartialBackupOptions.
            this.partialBackupOptions = partialBackupOptions;
            this.supportedFunctions = supportedFunctions;
            this.modelImage = modelImage;
            this.terminalPsn = terminalPsn != null ? terminalPsn : string.Empty;
        }

        public PhoneIdentifier PhoneId
        {
            get { return phoneId; }
            set { phoneId = value; }
        }

        public FirmwareVersion FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public string HardwareId
        {
            get { return hardwareID; }
            set { hardwareID = value; }
        }

        public string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public IList<PartialBackupOption> PartialBackupOptions
        {
            get { return partialBackupOptions; }
            set { partialBackupOptions = value; }
        }

        public FunctionSupport SupportedFunctions
        {
            get { return supportedFunctions; }
            set { supportedFunctions = value; }
        }

        public Bitmap ModelImage
        {
            get { return modelImage; }
            set { modelImage = value; }
        }

        public string Psn
        {
            get { return terminalPsn; }
            set { terminalPsn = value; }
        }

        /// <summary>
        /// Returns the object in string format.
        /// </summary>
        /// <returns>Conversion of object data in string format.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Starts with the type name from object.ToString and a colon, then one "Name: value"
            // line per property; a null value formats as empty text.
            sb.Append(base.ToString()).Append(":").Append(Environment.NewLine);
            sb.AppendFormat("PhoneId: {0}{1}", PhoneId, Environment.NewLine);
            sb.AppendFormat("FirmwareVersion: {0}{1}", this.FirmwareVersion, Environment.NewLine);
            sb.AppendFormat("HardwareId: {0}{1}", HardwareId, Environment.NewLine);
            sb.AppendFormat("ModelName: {0}{1}", ModelName, Environment.NewLine);
            sb.AppendFormat("SerialNumber: {0}{1}", SerialNumber, Environment.NewLine);
            // FirmwareVersion, PhoneId and SupportedFunctions are printed through their own
            // ToString overrides.
            sb.AppendFormat("SupportedFunctions: {0}{1}", SupportedFunctions, Environment.NewLine);
            sb.AppendFormat("Psn: {0}{1}", Psn, Environment.NewLine);
            sb.Append("PartialBackupOptions:").Append(Environment.NewLine);
            // The ?? covers objects built with the empty constructor or given a null list through
            // the setter, so the heading still prints with no entries beneath it.
            foreach (var option in PartialBackupOptions ?? new List<PartialBackupOption>())
            {
                // Each option goes on its own line through its own ToString.
                sb.Append(option).Append(Environment.NewLine);
            }

            return sb.ToString();
        }
    }
}
