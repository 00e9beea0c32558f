using System;
using System.Text;
using Nokia.Omsi.Internal.Messaging.DataTypes.Extended;
using Nokia.Omsi.Internal.Messaging.Framework.Client;

namespace Nokia.Omsi.Extended.v10
{
    /// <summary>
    /// This class contains phone settings file and its attributes.
    /// </summary>
    /// <remarks>
    /// This class contains phone settings file and its attributes defined in
    /// the OMSI ModuleManager API.The PhoneSettingsFile object can be created
    /// from NslPhoneSettingsFile type.
    /// </remarks>
    public sealed class PhoneSettingsFile
    {
        /// <summary>
        /// Both fields stay null unless set through the properties. The internal constructor copies
        /// nothing from nslSettingsFile.
        /// </summary>
        string type;
        string fullPath;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PhoneSettingsFile()
        {
        }

        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="nslSettingsFile">The settings file information returned by NSL.</param>
        internal PhoneSettingsFile(NslSettingsFile nslSettingsFile)
        {
        }

        /// <summary>
        /// Type of phone settings to be returned.
        /// </summary>
        /// <remarks>
        /// Production personalization settings are typically the default. Other types may be defined by future updaters.
        /// </remarks>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Returns the full path of the settings file.
        /// </summary>
        public string FullPath
        {
            get { return fullPath; }
            set { fullPath = value; }
        }

        /// <summary>
        /// Returns the object information.
        /// </summary>
        /// <remarks>
        /// Use it for debugging and testing.
        /// </remarks>
        /// <returns>Object information.</returns>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            // base.ToString() gives the type's full name, which serves as the heading.
            s.Append(base.ToString()).Append(":");
            s.Append(Environment.NewLine);
            s.AppendFormat("Type: {0}{1}", Type, Environment.NewLine);
            s.AppendFormat("FullPath: {0}{1}", FullPath, Environment.NewLine);
            return s.ToString();
        }
    }
}
