using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Class for handling of login parameters.
    /// </summary>
    public class LoginParameters
    {
        /// <summary>
        /// Login TUVU username.
        /// </summary>
        private string _userName;
        /// <summary>
        /// Login TUVU password.
        /// </summary>
        private string _password;
        /// <summary>
        /// Login info.
        /// </summary>
        private ApplicationInfo _applicationInfo;
        /// <summary>
        /// Login connection mode.
        /// </summary>
        private Mode _mode;
        /// <summary>
        /// Login CultureInfo use during login session.
        /// </summary>
        private CultureInfo _cultureInfo;
        /// <summary>
        /// Login proxy values.
        /// </summary>
        private ProxySettings _proxySettings;
        /// <summary>
        /// Login ClientWebServiceUrl. Url where is module hosted.
        /// </summary>
        private Uri _clientWebServiceUrl; 
        /// <summary>
        /// Constructor
        /// </summary>
        public LoginParameters()
        {
            // Defaults are chosen so that no reference field is null after default construction,
            // matching the null checks in the setters.
            _userName = string.Empty;
            _password = string.Empty;
            _mode = Mode.Offline;
            // Captures the culture of the constructing thread at construction time; later culture
            // changes on that thread do not affect this object.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            _applicationInfo = new ApplicationInfo();
            _proxySettings = new ProxySettings();
        }
        /// <summary>
        /// Login parameters.
        /// </summary>
        /// <param name="userName">Login TUVU username.</param>
        /// <param name="password">Login TUVU password.</param>
        /// <param name="applicationInfo">Login info.</param>
        /// <param name="mode">Login connection mode.</param>
        /// <param name="cultureInfo">Login CultureInfo use during login session.</param>
        public LoginParameters(string userName, string password, ApplicationInfo applicationInfo, Mode mode,
            CultureInfo cultureInfo)
        {
            // Goes through the setters, so a null userName, password, applicationInfo or
            // cultureInfo throws ArgumentNullException.
            UserName = userName;
            Password = password;
            ApplicationInfo = applicationInfo;
            Mode = mode;
            CultureInfo = cultureInfo;
            // Proxy settings are not a constructor argument, so a fresh default instance is always
            // assigned here.
            ProxySettings = new ProxySettings();
        }
        /// <summary>
        /// Login proxy values
        /// </summary>
        public ProxySettings ProxySettings
        {
            get { return _proxySettings; }
            set
            {
                // Null is refused so ToString and callers can rely on a non-null value.
                CheckValue(value);
                _proxySettings = value;
            }
        }
        /// <summary>
        /// Login CultureInfo use during login session.
        /// </summary>
        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
            set
            {
                CheckValue(value);
                _cultureInfo = value;
            }
        }
        /// <summary>
        /// Login connection mode.
        /// </summary>
        public Mode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        /// <summary>
        /// Login info.
        /// </summary>
        public ApplicationInfo ApplicationInfo
        {
            get { return _applicationInfo; }
            set
            {
                CheckValue(value);
                _applicationInfo = value;
            }
        }
        /// <summary>
        /// Login TUVU password.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set
            {
                CheckValue(value);
                _password = value;
            }
        }
        /// <summary>
        /// Login TUVU username.
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set
            {
                // Null is refused, but an empty string is accepted, matching the default
                // constructor's value.
                CheckValue(value);
                _userName = value;
            }
        }
        /// <summary>
        /// Login ClientWebServiceUrl. Url where is module hosted.
        /// </summary>
        internal Uri ClientWebServiceUrl
        {
            get { return _clientWebServiceUrl; }
            // No null check here, and neither constructor sets it, so it stays null until
            // assigned.
            set { _clientWebServiceUrl = value; }
        }
        /// <summary>
        /// Convert login parameters object to string.
        /// </summary>
        /// <returns>String containing loginparameters object.</returns>
        public override string ToString()
        {
            var returnString = new StringBuilder();
            // The password is never written out; a fixed mask stands in for it. CultureInfo is not
            // listed.
            returnString.Append(base.ToString()).Append(":").Append(Environment.NewLine).
                AppendFormat("Username: {0}{1}", UserName, Environment.NewLine).
                AppendFormat("Password: {0}{1}", "********", Environment.NewLine).
                AppendFormat("Application info: {0}{1}", ApplicationInfo, Environment.NewLine).
                AppendFormat("ClientWebServiceUrl: {0}{1}", ClientWebServiceUrl, Environment.NewLine).
                AppendFormat("Mode: {0}{1}", Mode, Environment.NewLine).
                AppendFormat("Login proxy values: {0}{1}", ProxySettings, Environment.NewLine);
            return returnString.ToString();
        }
        /// <summary>
        /// Check if value is null.
        /// </summary>
        /// <param name="value">Value to check.</param>
        private void CheckValue(string value)
        {
            // The string overload takes precedence for string arguments; both overloads report the
            // parameter name "value".
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
        }
        /// <summary>
        /// Check if value is null.
        /// </summary>
        /// <param name="value">Value to check.</param>
        private void CheckValue(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
        }
    }
}
