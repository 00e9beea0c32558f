/*
 * COM-visible, SOAP-mapped pair of strings naming a settings type and a settings file path; the
 * empty constructor leaves both null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Metadata;
namespace Nokia.Omsi.Internal.Messaging.DataTypes.Extended
{
	[Serializable]
	[SoapType(XmlElementName = "NslSettingsFile", XmlNamespace = "http://www.vendor.example/servicelayer/common_types1/", XmlTypeName = "NslSettingsFile", XmlTypeNamespace = "http://www.vendor.example/servicelayer/common_types1/")]
	[ComVisible(true)]
	public class NslSettingsFile
	{
		public string settingsType;
		public string settingsFilePathName;

		public NslSettingsFile()
		{

		}
 
	}
}
