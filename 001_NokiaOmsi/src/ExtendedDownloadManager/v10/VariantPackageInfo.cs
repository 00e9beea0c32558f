namespace Nokia.Omsi.ExtendedDownloadManager.v10
{
    using System;
    using System.Text;

    using Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager;

    /// <summary>
    /// Partial Download Manager (PDM) Binary Variant Package Info.
    /// </summary>
    public sealed class VariantPackageInfo
    {
        /// <summary>
        /// SW version string.
        /// </summary>
        private string strSwVersion;

        /// <summary>
        /// Release version string.
        /// </summary>
        private string strReleaseVersion;

        /// <summary>
        /// Product code string.
        /// </summary>
        private string strProductCode;

        /// <summary>
        /// Package description string.
        /// </summary>
        private string strVariantPackageDescription;

        /// <summary>
        /// Posti release ID.
        /// </summary>
        private long lPostiReleaseId;

        /// <summary>
        /// Posti variant package ID.
        /// </summary>
        private long lPostiVariantPackageId;

        /// <summary>
        /// Initializes a new instance of the VariantPackageInfo class.
        /// </summary>
        /// <param name="nslVariantPackageInfo">Message class for variant package info.</param>
        internal VariantPackageInfo(NslVariantPackageInfo nslVariantPackageInfo)
        {
            // Copies the message fields once; a null message throws NullReferenceException here
            // since it is not checked.
            strSwVersion = nslVariantPackageInfo.strSwVersion;
            strReleaseVersion = nslVariantPackageInfo.strReleaseVersion;
            strProductCode = nslVariantPackageInfo.strProductCode;
            // String fields are taken as received and may be null if the message left them unset.
            strVariantPackageDescription = nslVariantPackageInfo.strVariantPackageDescription;
            lPostiReleaseId = nslVariantPackageInfo.lPostiReleaseId;
            // The two ids are numeric copies, so later changes to the message object do not affect
            // this instance.
            lPostiVariantPackageId = nslVariantPackageInfo.lPostiVariantPackageId;
        }

        /// <summary>
        /// Gets the sw version.
        /// </summary>
        public string SwVersion
        {
            get { return strSwVersion; }
        }

        /// <summary>
        /// Gets the release version.
        /// </summary>
        public string ReleaseVersion
        {
            get { return strReleaseVersion; }
        }

        /// <summary>
        /// Gets the Product code.
        /// </summary>
        public string ProductCode
        {
            get { return strProductCode; }
        }

        /// <summary>
        /// Gets the variant package description.
        /// </summary>
        public string VariantPackageDescription
        {
            get { return strVariantPackageDescription; }
        }

        /// <summary>
        /// Gets the Posti release id.
        /// </summary>
        public long PostiReleaseId
        {
            get { return lPostiReleaseId; }
        }

        /// <summary>
        /// Gets the variant package id.
        /// </summary>
        public long PostiVariantPackageId
        {
            get { return lPostiVariantPackageId; }
        }

        /// <summary>
        /// Returns string representation of the object.
        /// </summary>
        /// <returns>VariantPackageInfo.</returns>
        public override string ToString()
        {
            StringBuilder returnString = new StringBuilder();
            // Each field is written on its own line after the runtime type name; null strings
            // print as empty.
            returnString.Append(base.ToString()).Append(":").Append(Environment.NewLine).
                AppendFormat("SwVersion: {0}{1}", SwVersion, Environment.NewLine).
                AppendFormat("ReleaseVersion: {0}{1}", ReleaseVersion, Environment.NewLine).
                AppendFormat("ProductCode: {0}{1}", ProductCode, Environment.NewLine).
                AppendFormat("VariantPackageDescription: {0}{1}", VariantPackageDescription, Environment.NewLine).
                AppendFormat("PostiReleaseId: {0}{1}", PostiReleaseId, Environment.NewLine).
                AppendFormat("PostiVariantPackageId: {0}{1}", PostiVariantPackageId, Environment.NewLine);
            return returnString.ToString();
        }
    }
}
