namespace Altetro
{
	/// <summary>
	/// Shared constants: the font family of the dialogs and the XML namespaces of the SOAP envelope,
	/// WS-Security and the exchange's own messages.
	/// </summary>
	public class Util
	{
		public const string FontName = "Microsoft Sans Serif";

		/// <summary>SOAP 1.1 envelope.</summary>
		public const string SoapEnvelope = "http://schemas.xmlsoap.org/soap/envelope/";
		/// <summary>WS-Security secext and utility.</summary>
		public const string WssSecext = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		public const string WssUtility = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
		/// <summary>Encoding type and value type of the BinarySecurityToken.</summary>
		public const string Base64Binary = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";
		public const string X509v3 = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3";
		/// <summary>The exchange's namespaces: common types, incoming invoices, outgoing invoices.</summary>
		public const string CommonTypes = "http://fina.hr/eracun/b2b/CommonTypes/v0.1";
		public const string IncomingInvoice = "http://fina.hr/eracun/b2b/IncomingInvoice/v0.1";
		public const string OutgoingInvoice = "http://fina.hr/eracun/b2b/OutgoingInvoice/v0.1";
	}
}
