namespace Nokia.Omsi.Internal.Messaging.Framework.Server {
    using System;

    /// <summary>
    /// User group data exchanged with the download manager events service.
    /// </summary>
    [System.Runtime.Remoting.Metadata.SoapTypeAttribute(XmlElementName="NslUserGroup", XmlNamespace="http://servicelayer.example/common_types1/", XmlTypeName="NslUserGroup", XmlTypeNamespace="http://servicelayer.example/common_types1/")]
    [Serializable()]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    internal class NslUserGroup {
        
        /// <remarks/>
        [System.Runtime.Remoting.Metadata.SoapFieldAttribute(Embedded=true)]
        public string Name;
        
        /// <remarks/>
        [System.Runtime.Remoting.Metadata.SoapFieldAttribute(Embedded=true)]
        public string NolUrl;
        
        /// <remarks/>
        [System.Runtime.Remoting.Metadata.SoapFieldAttribute(Embedded=true)]
        public string PostiUrl;
        
        /// <remarks/>
        [System.Runtime.Remoting.Metadata.SoapFieldAttribute(Embedded=true)]
        public long AuthenticationNeeded;
    }
}
