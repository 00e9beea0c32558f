using System;
using System.Runtime.InteropServices;
using Nokia.Omsi.Data;
using System.Text;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Data representing the callback information for an operation that has failed.
    /// </summary>
    public sealed class ActionFailed
    {
        /// <summary>
        /// Defaults keep ResultCode at 0 and Description non-null until the constructor runs. The
        /// constructor can still store a null description.
        /// </summary>
        private int resultCode = 0;
        private string description = String.Empty;

/// <summary>
/// Class constructor.
/// </summary>
/// <param name="resultCode"> Numeric code carried in the callback.</param>
/// <param name="description"> Optional text information. Depends on the URC.</param>
        public ActionFailed(int resultCode, string description)
        {
            ResultCode = resultCode;
            Description = description;
        }

/// <summary>
/// Numeric code carried in the callback.
/// </summary>
        public int ResultCode
        {
            get { return resultCode; }
            set { resultCode = value; }
        }

/// <summary>
/// Optional, textual information. Depends on the URC.
/// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

/// <summary>
/// Returns the string representation of the object.
/// </summary>
/// <returns>The string representation of the object.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Output is the type name, a colon, then one field per line. A null Description prints
            // as an empty value.
            sb.Append(base.ToString()).
                Append(":").
                Append(Environment.NewLine).
                AppendFormat("ResultCode: {0}{1}", ResultCode, Environment.NewLine).
                AppendFormat("Description: {0}{1}", Description, Environment.NewLine);

            return sb.ToString();
        }
    }
}
