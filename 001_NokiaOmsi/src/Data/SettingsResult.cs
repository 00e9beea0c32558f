using System;
using System.IO;
using System.Xml;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Abstraction of a settings result.
    /// </summary>
    public sealed class SettingsResult
    {
        #region Methods
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="settingsResult">Settings as an XML document.</param>
        public SettingsResult(byte[] settingsResult)
        {
            // The bytes are parsed immediately. With no resolver set, external references are not
            // fetched, and invalid XML throws from Load unwrapped.
            if (settingsResult == null) { throw new ArgumentNullException("settingsResult"); }
            values = new XmlDocument();
            values.XmlResolver = null;
            MemoryStream stream = new MemoryStream(settingsResult);
            values.Load(stream);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Settings values.
        /// </summary>
        public XmlDocument Values
        {
            get { return values; }
        }
        #endregion

        #region Fields
        XmlDocument values;
        #endregion
    }
}
