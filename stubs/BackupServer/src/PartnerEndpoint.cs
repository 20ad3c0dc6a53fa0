// Stand-in for the server's partner account service (AccountManagementService, SOAP 1.1,
// document/literal, wrapped; namespace http://www.dorbevex.com/UMS/AccountManagementService):
// answers the four account-creation calls that WiseApi's generated client makes
// (WSCreateAccount/Reference.cs) on 127.0.0.1. The AuthHeader must carry the partner credentials
// (settings SoapUserName, SoapPassword). It holds no licence keys, so it refuses every partner
// licence key and creates no account.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace BackupServer
{
	public sealed class PartnerEndpoint
	{
		public const string Namespace = "http://www.dorbevex.com/UMS/AccountManagementService";
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		private readonly string soapUserName;
		private readonly string soapPassword;
		private readonly HttpListener listener = new HttpListener();
		private Thread thread;

		public PartnerEndpoint(string url, string soapUserName, string soapPassword)
		{
			this.soapUserName = soapUserName;
			this.soapPassword = soapPassword;
			listener.Prefixes.Add(url.TrimEnd('/') + "/");
		}

		public void Start()
		{
			listener.Start();
			thread = new Thread(Listen);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(context);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex);
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			XmlDocument request = new XmlDocument();
			using (Stream body = context.Request.InputStream)
				request.Load(body);
			XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
			ns.AddNamespace("soap", SoapNamespace);
			ns.AddNamespace("a", Namespace);
			XmlElement call = request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns) as XmlElement;
			XmlNode header = request.SelectSingleNode("/soap:Envelope/soap:Header/a:AuthHeader", ns);

			string method = call == null ? string.Empty : call.LocalName;
			string result;
			switch (method)
			{
				case "CreateAccountForPartner":
				case "CreateInternationalAccountForPartner":
				case "CreateNonUltraSafeAccountForPartner":
				case "CreateInternationalNonUltraSafeAccountForPartner":
					if (header == null || Value(header, "UserName") != soapUserName || Value(header, "Password") != soapPassword)
					{
						result = "InvalidSoapCredentials";
						break;
					}
					result = string.IsNullOrEmpty(Value(call, "LicenseKey")) ? "LicenseKeyIsEmpty" : "UnableToValidateLicenseKeyIntegration";
					break;
				default:
					Reply(context, 500, "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>"
						+ SecurityElement.Escape("Not supported: " + method) + "</faultstring></soap:Fault>");
					return;
			}
			Reply(context, 200, string.Format("<{0}Response xmlns=\"{1}\"><{0}Result>{2}</{0}Result></{0}Response>", method, Namespace, result));
		}

		private static string Value(XmlNode parent, string name)
		{
			foreach (XmlNode child in parent.ChildNodes)
				if (child.LocalName == name)
					return child.InnerText;
			return null;
		}

		private static void Reply(HttpListenerContext context, int status, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\""
				+ SoapNamespace + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}
