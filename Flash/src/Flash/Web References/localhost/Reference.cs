//------------------------------------------------------------------------------
// The web reference "localhost": the proxy for Flash!'s web service (Service1.asmx), in the form that
// wsdl.exe generates, with the web methods that WebBackup, WebRestore and Flash_Patches call. The forms
// set Url from the registry (Web_Reource_Locator) before each call.
//------------------------------------------------------------------------------
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Flash.localhost
{
	/// <summary>
	/// Proxy for the Service1Soap binding. Each web method packs its arguments into an object array
	/// in parameter order and passes it, with the method name, to Invoke, which sends the SOAP
	/// request to Url. Any return value is read from the first slot of the result array.
	/// </summary>
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[WebServiceBinding(Name = "Service1Soap", Namespace = "http://tempuri.org/")]
	public class Service1 : SoapHttpClientProtocol
	{
		public Service1()
		{
			// This is only a default. A call made before Url is set somewhere else goes to the
			// local machine.
			this.Url = "http://localhost/Service1.asmx";
		}

		[SoapDocumentMethod("http://tempuri.org/Echo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool Echo()
		{
			// Echo takes no arguments, so it sends an empty array, and its bool answer is unboxed
			// from results[0].
			object[] results = this.Invoke("Echo", new object[0]);
			return ((bool)(results[0]));
		}

		[SoapDocumentMethod("http://tempuri.org/List_Backups", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet List_Backups(string Machine_ID)
		{
			object[] results = this.Invoke("List_Backups", new object[] { Machine_ID });
			return ((DataSet)(results[0]));
		}

		/// <summary>
		/// The XmlElement attribute makes the byte array travel as a base64Binary element. The
		/// method returns nothing, so the result of Invoke is dropped.
		/// </summary>
		[SoapDocumentMethod("http://tempuri.org/WebBackup", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void WebBackup(string Product, string Version, string Machine_ID, string Backup_Name, [XmlElement(DataType = "base64Binary")] byte[] Backup_File)
		{
			this.Invoke("WebBackup", new object[] { Product, Version, Machine_ID, Backup_Name, Backup_File });
		}

		[SoapDocumentMethod("http://tempuri.org/OverwriteWebBackup", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void OverwriteWebBackup(int Backup_ID, [XmlElement(DataType = "base64Binary")] byte[] Backup_File)
		{
			// The array must hold Backup_ID and then Backup_File, the same order as the parameters
			// in the signature.
			this.Invoke("OverwriteWebBackup", new object[] { Backup_ID, Backup_File });
		}

		[SoapDocumentMethod("http://tempuri.org/GetBackupFile", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		[return: XmlElement(DataType = "base64Binary")]
		public byte[] GetBackupFile(int Backup_ID, string Machine_ID)
		{
			// The file arrives as base64 and is handed back as the byte array cast from the first
			// result.
			object[] results = this.Invoke("GetBackupFile", new object[] { Backup_ID, Machine_ID });
			return ((byte[])(results[0]));
		}

		[SoapDocumentMethod("http://tempuri.org/List_Patches", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet List_Patches(string Product, string Version)
		{
			// The patch list for the given product and version is cast to a DataSet from
			// results[0].
			object[] results = this.Invoke("List_Patches", new object[] { Product, Version });
			return ((DataSet)(results[0]));
		}

		[SoapDocumentMethod("http://tempuri.org/Get_Patch", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DataSet Get_Patch(int Patch_ID)
		{
			object[] results = this.Invoke("Get_Patch", new object[] { Patch_ID });
			return ((DataSet)(results[0]));
		}
	}
}
