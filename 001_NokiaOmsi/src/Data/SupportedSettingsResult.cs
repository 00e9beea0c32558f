using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Represents the results of the GetSupportedResults command.
    /// </summary>
    public sealed class SupportedSettingsResult
    {
        #region Fields
        /// <summary>
        /// Both documents are always non-null after construction.
        /// </summary>
        private XmlDocument settingsDefinition;
        private XmlDocument defaultSettings;
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="SupportedSettingsResult"/>.
        /// </summary>
        /// <param name="settingsDefinition">
        /// The settings definition xml.
        /// </param>
        /// <param name="defaultSettings">
        /// The default settings xml.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <list type="bullet">
        /// <item>
        /// If <paramref name="settingsDefinition"/> or <paramref name="defaultSettings"/> is a null reference.
        /// </item>
        /// </list>
        /// </exception>
        /// <exception cref="InvalidDataException">
        /// <list type="bullet">
        /// <item>
        /// If the given <paramref name="settingsDefinition"/> or <paramref name="defaultSettings"/> XML cannot be loaded into an XML document.
        /// </item>
        /// </list>
        /// </exception>
        public SupportedSettingsResult(byte[] settingsDefinition, byte[] defaultSettings)
        {
            if (settingsDefinition == null)
            {
                throw new ArgumentNullException("settingsDefinition");
            }
            if (defaultSettings == null)
            {
                throw new ArgumentNullException("defaultSettings");
            }
            this.settingsDefinition = new XmlDocument();
            // A null resolver stops the load from fetching external DTDs or entities referenced by
            // the received XML.
            this.settingsDefinition.XmlResolver = null;
            this.defaultSettings = new XmlDocument();
            this.defaultSettings.XmlResolver = null;
            try
            {
                // Any load failure is wrapped, so callers see only InvalidDataException with the
                // parser error as the inner exception.
                this.settingsDefinition.Load(new MemoryStream(settingsDefinition));
            }
            catch (Exception e)
            {
                throw new InvalidDataException("The values definition XML resultValue is invalid.", e);
            }
            try
            {
                // An empty default-settings array is accepted and replaced with a document holding
                // only an empty root, while an empty definition array fails to load.
                if (defaultSettings.Length > 0)
                {
                    this.defaultSettings.Load(new MemoryStream(defaultSettings));
                }
                else
                {
                    // Create empty resource
                    this.defaultSettings.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><settings_definitions/>");
                }
            }
            catch (Exception e)
            {
                throw new InvalidDataException("The default values XML resultValue is invalid.", e);
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Returns the settings definition XML.
        /// </summary>
        /// <returns>
        /// An <see cref="XmlDocument"/> containing the settings definition XML.
        /// </returns>
        public XmlDocument SettingsDefinition
        {
            get
            {
                return this.settingsDefinition;
            }
        }

        /// <summary>
        /// Returns the default settings XML.
        /// </summary>
        /// <returns>
        /// An <see cref="XmlDocument"/> containing the default settings XML.
        /// </returns>
        public XmlDocument DefaultSettings
        {
            get
            {
                return this.defaultSettings;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Provides a string representation of the object state.
        /// </summary>
        /// <returns>
        /// A string that represents the object state.
        /// </returns>
        /// <remarks>
        /// This method exists primarily for diagnostic purposes.
        /// </remarks>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // XmlDocument's ToString gives its type name, not its XML content, so this output
            // names the types only.
            sb.Append(base.ToString()).Append(":").Append(Environment.NewLine).

            AppendFormat(
                "SettingsDefinition: {0}{1}",
                this.SettingsDefinition,
                Environment.NewLine).

            AppendFormat(
                "DefaultSettings: {0}{1}",
                this.DefaultSettings,
                Environment.NewLine);

            return sb.ToString();
        }
        #endregion
    }
}
