/*
 * Mutable holder for a proxy address, port, automatic configuration script and credentials, with a
 * ToString that lists them while hiding the password.
 */
namespace Nokia.Omsi.Data
{
	using System;
	using System.Text;

	/// <summary>
	/// This class is used to set proxy settings.
	/// </summary>
	public class ProxySettings
	{
		private string address;
		private string autoConfigScript;
		private string password;
		private string port;
		private string userName;

		/// <summary>
		/// Every field starts as an empty string, so a fresh instance returns no nulls; the setters
		/// accept null without any check.
		/// </summary>
		public ProxySettings()
		{
			this.address = String.Empty;
			this.autoConfigScript = String.Empty;
			this.password = String.Empty;
			this.port = String.Empty;
			this.userName = String.Empty;
		}

		#region Properties

		public string Address
		{
			get { return this.address; }
			set { this.address = value; }
		}

		public string AutoConfigScript
		{
			get { return this.autoConfigScript; }
			set { this.autoConfigScript = value; }
		}

		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		public string Port
		{
			get { return this.port; }
			set { this.port = value; }
		}

		public string UserName
		{
			get { return this.userName; }
			set { this.userName = value; }
		}

		#endregion

		/// <summary>
		/// The password is never written out: a non-empty password shows as eight asterisks and an
		/// empty or null one as nothing. Each field gets its own line after the default object
		/// text, in the order Address, AutoConfigScript, Port, UserName, Password.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			builder.Append(base.ToString()).Append(":")
				.Append(Environment.NewLine)
				.AppendFormat("Address: {0}{1}", this.Address,
				Environment.NewLine)
				.AppendFormat("AutoConfigScript: {0}{1}",
				this.AutoConfigScript, Environment.NewLine)
				.AppendFormat("Port: {0}{1}", this.Port, Environment.NewLine)
				.AppendFormat("UserName: {0}{1}", this.UserName,
				Environment.NewLine)
				.AppendFormat("Password: {0}",
				String.IsNullOrEmpty(this.Password) ? String.Empty : "********")
				.Append(Environment.NewLine);

			return builder.ToString();
		}
	}
}
