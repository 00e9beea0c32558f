/*
 * Immutable pair of phone information and optional update information returned by a phone
 * information query. The phone part is required and the update part may be null, and
 * UpdateInformationIncluded tells callers whether any firmware versions came with it.
 */
namespace Nokia.Omsi.Data
{
	using System;
	using System.Text;

	/// <summary>
	/// This class is used as return value for phone information queries.
	/// </summary>
	public sealed class PhoneInformationResult
	{
		private PhoneInformation phoneInformation;
		private UpdateInformation updateInformation;

		public PhoneInformationResult(PhoneInformation phoneInformation,
			UpdateInformation updateInformation)
		{
			// Only phoneInformation is checked; a null updateInformation is stored as is.
			if (phoneInformation == null)
			{
				throw new ArgumentNullException("phoneInformation");
			}

			this.phoneInformation = phoneInformation;
			this.updateInformation = updateInformation;
		}

		#region Properties

		public PhoneInformation PhoneInformation
		{
			get { return this.phoneInformation; }
		}

		public UpdateInformation UpdateInformation
		{
			get { return this.updateInformation; }
		}

		/// <summary>
		/// True only when update information exists, its FirmwareVersions list is non-null and it
		/// holds at least one entry; an update object with an empty list counts as not included.
		/// </summary>
		public bool UpdateInformationIncluded
		{
			get
			{
				return (this.updateInformation != null) &&
					(this.updateInformation.FirmwareVersions != null) &&
					(this.updateInformation.FirmwareVersions.Count > 0);
			}
		}

		#endregion

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			builder.Append(base.ToString()).Append(":")
				.Append(Environment.NewLine)
				.AppendFormat("PhoneInformation: {0}{1}", this.PhoneInformation,
				Environment.NewLine)
				.AppendFormat("UpdateInformation: {0}{1}",
				this.UpdateInformation, Environment.NewLine)
				.AppendFormat("UpdateInformationIncluded: {0}{1}",
				this.UpdateInformationIncluded, Environment.NewLine);

			return builder.ToString();
		}
	}
}
