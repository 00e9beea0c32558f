namespace Nokia.Omsi.Framework
{
    /// <summary>
    /// This class contains any constant definitions from constants.nsl
    /// </summary>
    public static class NslConsts
    {
        /// <summary>
        /// These are static readonly rather than const, so an assembly that references them reads
        /// the value at run time instead of keeping a compiled-in copy.
        /// </summary>
        public static readonly string NSL_NAMESPACE_OMSI_MODULE_20 = "urn:http://www.omsi-forum.org/wsdl/2.0/module/";
        /// <summary>
        /// The 2.0 and 2.2 module namespaces differ only in the version path segment, so each must
        /// be used as the exact full string.
        /// </summary>
        public static readonly string NSL_NAMESPACE_OMSI_MODULE_22 = "urn:http://www.omsi-forum.org/wsdl/2.2/module/";

        /// <summary>
        /// This is the omsi client 2.0 service namespace id (id + suffix of the module)
        /// </summary>
        public static readonly string NSL_NAMESPACE_OMSI_CLIENT_20_ID = "omsiclient20";

        /// <summary>
        /// PortManager 1.0 Service Namespace
        /// </summary>
        public static readonly string NSL_NAMESPACE_IP_PORT_MANAGER_1 = "http://www.nokia.com/servicelayer/portmanager1/";

        /// <summary>
        /// OmsiExtension 1.0 Service Namespace
        /// </summary>
        public static readonly string NSL_NAMESPACE_OMSI_EX_1 = "http://www.nokia.com/servicelayer/omsiextension1/";

        /// <summary>
        /// OmsiExtension Event 1.0 Service Namespace
        /// </summary>
        public static readonly string NSL_NAMESPACE_OMSI_EX_1_EVENTS = "omsiextensionevents1";

        /// <summary>
        /// DataPackageManager 1 Service Namespace
        /// </summary>
        public static readonly string NSL_NAMESPACE_DATAPACKAGE_MAN_1 = "http://www.nokia.com/servicelayer/datapackagemanager1/";

        /// <summary>
        /// DownloadManager 1.0 Service Namespace
        /// </summary>
        public static readonly string NSL_NAMESPACE_DOWNLOAD_MANAGER_1 = "http://www.nokia.com/servicelayer/downloadmanager1/";
    }
}
