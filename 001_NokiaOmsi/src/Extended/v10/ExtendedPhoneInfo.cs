/*
 * Read-only copy of extended phone details taken from an NslExtendedPhoneInfo message. It holds
 * serial and version strings, a warranty date code, a NAM count and the ERI and PRL support flags.
 * Only code in the same assembly can build one, since the constructor is internal, and ToString
 * lists every value for logging.
 */
using System;
using System.Text;
using Nokia.Omsi.Internal.Messaging.DataTypes.Extended;

namespace Nokia.Omsi.Extended.v10
{
    public sealed class ExtendedPhoneInfo
    {
        string psn;
        string automaticCustomerWarrantyDateCode;
        string priVersion;
        string prlVersion;
        string eriVersion;
        int numberOfNAMs;
        bool eriSupported;
        bool prlSupported;
        
        internal ExtendedPhoneInfo (NslExtendedPhoneInfo nslExtendedPhoneInfo)
        {
            psn = nslExtendedPhoneInfo.PSN;
            automaticCustomerWarrantyDateCode = nslExtendedPhoneInfo.AutomaticCustomerWarrantyDateCode;
            eriVersion = nslExtendedPhoneInfo.ERIVersion;
            priVersion = nslExtendedPhoneInfo.PRIVersion;
            prlVersion = nslExtendedPhoneInfo.PRLVersion;
            // Convert.ToBoolean turns the message values into bool whatever their source type; for
            // a numeric source, any nonzero value gives true.
            eriSupported = Convert.ToBoolean(nslExtendedPhoneInfo.ERISupported);
            prlSupported = Convert.ToBoolean(nslExtendedPhoneInfo.PRLSupported);
            numberOfNAMs = nslExtendedPhoneInfo.NumberOfNAMs;
        }

		public string Psn
		{
			get
			{
				return psn;
			}
		}

		public string PriVersion
		{
			get
			{
				return priVersion;
			}
		}

		public string PrlVersion
		{
			get
			{
				return prlVersion;
			}
		}

		public string EriVersion
		{
			get
			{
				return eriVersion;
			}
		}

		public string AutomaticCustomerWarrantyDateCode
		{
			get
			{
				return automaticCustomerWarrantyDateCode;
			}
		}

		public int NumberOfNAMs
		{
			get
			{
				return numberOfNAMs;
			}
		}

		public bool EriSupported
		{
			get
			{
				return eriSupported;
			}
		}

		public bool PrlSupported
		{
			get
			{
				return prlSupported;
			}
		}
        /// <summary>
        /// A null string property prints as an empty value after its label, because composite
        /// formatting writes null arguments as empty text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder report = new StringBuilder();
            report.Append(base.ToString()).Append(":").Append(Environment.NewLine);
            report.AppendFormat("Psn: {0}{1}", this.Psn, Environment.NewLine);
            report.AppendFormat("PriVersion: {0}{1}", this.PriVersion, Environment.NewLine);
            report.AppendFormat("PrlVersion: {0}{1}", this.PrlVersion, Environment.NewLine);
            report.AppendFormat("EriVersion: {0}{1}", this.EriVersion, Environment.NewLine);
            report.AppendFormat("AutomaticCustomerWarrantyDateCode: {0}{1}", this.AutomaticCustomerWarrantyDateCode, Environment.NewLine);
            report.AppendFormat("NumberOfNAMs: {0}{1}", this.NumberOfNAMs, Environment.NewLine);
            report.AppendFormat("EriSupported: {0}{1}", this.EriSupported, Environment.NewLine);
            report.AppendFormat("PrlSupported: {0}{1}", this.PrlSupported, Environment.NewLine);
            return report.ToString();
        }
    }
}
