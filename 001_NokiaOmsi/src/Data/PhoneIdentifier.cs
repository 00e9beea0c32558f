using System;
using System.Text;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Unique phone identifiers.
    /// </summary>
    public sealed class PhoneIdentifier
    {
        private string imeiNumber;
        private string esnNumber;
        private string meId;

        /// <summary>
        /// Creates a new instance of PhoneIdentifier.
        /// </summary>
        /// <param name="imeiNumber">IMEI number.</param>
        /// <param name="esnNumber">ESN number.</param>
        /// <param name="meId">MEID number.</param>
        public PhoneIdentifier(string imeiNumber, string esnNumber, string meId)
        {
            
            // Each identifier must be non-null, but an empty string is allowed for one the device
            // does not have, as the property docs state.
            if (imeiNumber == null)
            {
                throw new ArgumentNullException("imeiNumber");
            }
            
            if (esnNumber == null)
            {
                throw new ArgumentNullException("esnNumber");
            }
            
            if (meId == null)
            {
                throw new ArgumentNullException("meId");
            }
            
            this.imeiNumber = imeiNumber;
            this.esnNumber = esnNumber;
            this.meId = meId;
        }
        
        /// <summary>
        /// Gets the IMEI number of the device.
        /// </summary>
        /// <value>A string containing the IMEI number, or an empty string.</value>
        public string ImeiNumber
        {
            get
            {
                return imeiNumber;
            }
        }

        /// <summary>
        /// Gets the ESN number of the device.
        /// </summary>
        /// <value>A string containing the ESN number, or an empty string.</value>
        public string EsnNumber
        {
            get
            {
                return esnNumber;
            }
        }

        /// <summary>
        /// Gets the MEID number of the device.
        /// </summary>
        /// <value>A string containing the MEID number, or an empty string.</value>
        public string MeId
        {
            get
            {
                return meId;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            // The format is one "Name: value" line per identifier after the type name.
            sb.Append(base.ToString()).Append(":").Append(Environment.NewLine)
              .AppendFormat("ImeiNumber: {0}{1}", ImeiNumber, Environment.NewLine)
              .AppendFormat("EsnNumber: {0}{1}", EsnNumber, Environment.NewLine)
              .AppendFormat("MeId: {0}{1}", MeId, Environment.NewLine);
              
            return sb.ToString();
        }
    }
}
