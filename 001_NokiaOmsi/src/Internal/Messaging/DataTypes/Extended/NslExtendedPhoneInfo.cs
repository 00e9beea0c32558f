/*
 * SOAP-serializable record of extended phone details exchanged with the service layer. Each field
 * is marked embedded for SOAP serialization; the three integer fields default to 0 and the string
 * fields start as empty text.
 */
using System;
using System.Runtime.Remoting.Metadata;
namespace Nokia.Omsi.Internal.Messaging.DataTypes.Extended
{
	[Serializable]
	[SoapType(XmlElementName = "NslExtendedPhoneInfo", XmlNamespace = "http://www.vendor.example/servicelayer/common_types1/", XmlTypeName = "NslExtendedPhoneInfo", XmlTypeNamespace = "http://www.vendor.example/servicelayer/common_types1/")]
	public class NslExtendedPhoneInfo
	{
		[SoapField(Embedded = true)]
		 public  int NumberOfNAMs;
		 
		[SoapField(Embedded = true)]
		 public  int ERISupported;
		 
		[SoapField(Embedded = true)]
		 public  int PRLSupported;
		 
		/// <summary>
		/// String fields start as String.Empty, so a field that is never set holds empty text
		/// rather than null.
		/// </summary>
		[SoapField(Embedded = true)]
		public string PSN = String.Empty;
		
		[SoapField(Embedded = true)]
		public string AutomaticCustomerWarrantyDateCode = String.Empty;
		 
		[SoapField(Embedded = true)]
		public string PRIVersion = String.Empty;
		
		[SoapField(Embedded = true)]
		public string PRLVersion = String.Empty;

		[SoapField(Embedded = true)]
		public string ERIVersion = String.Empty;
	}
}
