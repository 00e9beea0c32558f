/*
 * Holds three required text values describing an application and prints them. Every property
 * setter passes its value through CheckValue, so a stored value is never null or empty; only the
 * parameterless constructor leaves all three null until each is set.
 */
using System;
using System.Text;

namespace Nokia.Omsi.Data
{
    public class ApplicationInfo
    {
        private string applicationVendor;
        private string applicationName;
        private string applicationVersion;

        /// <summary>
        /// Throws ArgumentException with the parameter name "value" when the string is null or "",
        /// carrying the setter's own message; a whitespace-only string such as " " passes.
        /// </summary>
        private void CheckValue(string value, string err)
        {
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentException(err, "value");
            }
        }

        public ApplicationInfo()
        { }

        /// <summary>
        /// Assigns version first, then vendor, then name, so when several arguments are missing the
        /// version message is the one thrown.
        /// </summary>
        public ApplicationInfo(string applicationVendor, string applicationName, string applicationVersion)
        {
            this.ApplicationVersion = applicationVersion;
            this.ApplicationVendor = applicationVendor;
            this.ApplicationName = applicationName;
        }

        public string ApplicationVendor
        {
            get { return applicationVendor; }
            set 
            {
                CheckValue(value, "Application vendor must be specified.");
                applicationVendor = value; 
            }
        }

        public string ApplicationName
        {
            get { return applicationName; }
            set 
            {
                CheckValue(value, "Application description must be specified.");
                applicationName = value; 
            }
        }

        public string ApplicationVersion
        {
            get { return applicationVersion; }
            set 
            {
                CheckValue(value, "Application version must be specified.");
                applicationVersion = value; 
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The name is printed under the label "Application description", the same wording its
            // setter uses in the error message.
            sb.Append(base.ToString()).
                Append(":").
                Append(Environment.NewLine).
                AppendFormat("Application vendor: {0}{1}", ApplicationVendor, Environment.NewLine).
                AppendFormat("Application version: {0}{1}", ApplicationVersion, Environment.NewLine).
                AppendFormat("Application description: {0}{1}", ApplicationName, Environment.NewLine);

            return sb.ToString();
        }
    }
}
