namespace Nokia.Omsi.Data
{
    using System;
    using System.Text;

    /// <summary>
    /// Partial backup option. This is used as leaf in SelectiveBackupOption tree.
    /// </summary>
    public class PartialBackupOption
    {
        /// <summary>
        /// Option Id.
        /// </summary>
        private string optionId;

        /// <summary>
        /// Is this default option.
        /// </summary>
        private bool isDefault;

        /// <summary>
        /// Description of the option.
        /// </summary>
        private string description;

        /// <summary>
        /// Initializes a new instance of the PartialBackupOption class.
        /// </summary>
        /// <param name="optionId">Option Id</param>
        /// <param name="isDefault">Is default</param>
        /// <param name="description">Description</param>
        public PartialBackupOption(string optionId, bool isDefault, string description)
        {
            // Option id and description must not be null, so ToString and callers never see null
            // for them; empty strings are allowed.
            if (optionId == null)
            {
                throw new ArgumentNullException("optionId");
            }
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }
            // All fields are fixed at construction; the type has no setters, so an option cannot
            // change after it is placed in a backup tree.
            this.optionId = optionId;
            this.isDefault = isDefault;
            this.description = description;
        }

        /// <summary>
        /// Gets the option id.
        /// </summary>
        public string OptionId
        {
            get
            {
                return optionId;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this option is default.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return isDefault;
            }
        }

        /// <summary>
        /// Gets description string.
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
        }

        /// <summary>
        /// String representation of the object.
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            StringBuilder returnString = new StringBuilder();
            // Each property is written on its own line after the runtime type name.
            returnString.Append(base.ToString()).Append(":").Append(Environment.NewLine).
                AppendFormat("OptionId: {0}{1}", OptionId, Environment.NewLine).
                AppendFormat("IsDefault: {0}{1}", IsDefault, Environment.NewLine).
                AppendFormat("Description: {0}{1}", Description, Environment.NewLine);
            return returnString.ToString();
        }
    }
}
