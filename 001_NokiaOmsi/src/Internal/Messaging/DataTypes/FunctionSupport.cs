/*
 * Wire form of function support with only six flags: usage, backup, partial backup, recovery,
 * settings and self-test. These are the same six that the public FunctionSupport's shorter
 * constructor takes and its ToString prints.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.InteropServices;
namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    #region Client Types
    [Serializable]
    [SoapType(XmlElementName = "FunctionSupport", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "FunctionSupport", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    [ComVisible(true)]
    public class FunctionSupport
    {
        public bool usageSupported;
        public bool backupSupported;
        public bool partialbackupSupported;
        public bool recoverySupported;
        public bool settingsSupported;
        public bool selftestSupported;
    }

    #endregion
}
