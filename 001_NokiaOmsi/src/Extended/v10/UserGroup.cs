/*
 * Holds per-user settings for the scripting library: two addresses plus a user name and password.
 * The four-argument constructor and the setters validate each value, while the parameterless
 * constructor leaves all four null, and ToString masks the password.
 */
namespace Nokia.Omsi.Extended.v10
{
	using System;
	using System.Text;

	/// <summary>
	/// Class for user specific settings in scripting library.
	/// </summary>
	public class UserGroup
	{
		private string nolUrl;
		private string nolUsername;
		private string nolPassword;
		private string postiUrl;

		/// <summary>
		/// Rejects null and empty strings with ArgumentException; used for the two URL properties.
		/// </summary>
		private static void CheckValue(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				throw new ArgumentException("value");
			}
		}

		/// <summary>
		/// Rejects only null, so an empty user name or password is allowed.
		/// </summary>
		private static void CheckIsNotNull(string value)
		{
			if (value == null)
			{
				throw new ArgumentException("value is null");
			}
		}

		public UserGroup()
		{
		}

		/// <summary>
		/// Goes through the property setters, so any invalid argument throws and no object is
		/// returned; values are assigned in parameter order.
		/// </summary>
		public UserGroup(string nolUrl, string nolUsername, string nolPassword, string postiUrl)
		{
			NolUrl1 = nolUrl;
			NolUsername1 = nolUsername;
			NolPassword1 = nolPassword;
			PostiUrl1 = postiUrl;
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			builder.Append(base.ToString()).Append(":")
				.Append(Environment.NewLine)
				.AppendFormat("NolUrl1: {0}{1}", this.NolUrl1,
				Environment.NewLine)
				.AppendFormat("NolUsername1: {0}{1}", this.NolUsername1,
				Environment.NewLine)
				.AppendFormat("NolPassword1: {0}{1}",
				string.IsNullOrEmpty(this.NolPassword1) ? string.Empty : "********",
				Environment.NewLine)
				.AppendFormat("PostiUrl1: {0}{1}", this.PostiUrl1,
				Environment.NewLine);

			return builder.ToString();
		}

		public string NolUrl1
		{
			get { return this.nolUrl; }
			set
			{
				CheckValue(value);
				this.nolUrl = value;
			}
		}

		public string NolUsername1
		{
			get { return this.nolUsername; }
			set
			{
				CheckIsNotNull(value);
				this.nolUsername = value;
			}
		}

		public string NolPassword1
		{
			get { return this.nolPassword; }
			set
			{
				CheckIsNotNull(value);
				this.nolPassword = value;
			}
		}

		public string PostiUrl1
		{
			get { return this.postiUrl; }
			set
			{
				CheckValue(value);
				this.postiUrl = value;
			}
		}
	}
}
