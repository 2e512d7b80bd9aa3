namespace Altetro
{
	/// <summary>
	/// Shared constants: the font family of the dialogs and the XML namespaces of the SOAP envelope,
	/// WS-Security and the exchange's own messages.
	/// </summary>
	public class Util
	{
		public const string f = "Microsoft Sans Serif";

		/// <summary>SOAP 1.1 envelope.</summary>
		public const string mČ = "http://schemas.xmlsoap.org/soap/envelope/";
		/// <summary>WS-Security secext and utility.</summary>
		public const string mWsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		public const string mТ = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
		/// <summary>Encoding type and value type of the BinarySecurityToken.</summary>
		public const string m047 = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";
		public const string m043 = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3";
		/// <summary>The exchange's namespaces: common types, incoming invoices, outgoing invoices.</summary>
		public const string m하 = "http://fina.hr/eracun/b2b/CommonTypes/v0.1";
		public const string mČH = "http://fina.hr/eracun/b2b/IncomingInvoice/v0.1";
		public const string mc = "http://fina.hr/eracun/b2b/OutgoingInvoice/v0.1";
	}
}
