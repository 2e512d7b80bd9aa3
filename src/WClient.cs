using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Altetro
{
	/// <summary>
	/// Client of one of the exchange's services: signs a SOAP message with the company's
	/// certificate and posts it to the service's address under the exchange's base address.
	/// </summary>
	public class WClient
	{
		/// <summary>SOAP actions of the status change and of the status query.</summary>
		public static readonly string PoslovniProcesAction = Util.IncomingInvoice + "/" + Schema.PoslovniProces;
		public static readonly string EvidentirajAction = Util.OutgoingInvoice + "/" + Schema.EvidentirajPoslovniProces;

		/// <summary>The company's certificate with its private key; null where there is none.</summary>
		public X509Certificate2 Certifikat;
		string Adresa;

		public WClient(string address)
		{
			Adresa = ConfigurationManager.AppSettings["FinaUrl"] + address;
			string datoteka = ConfigurationManager.AppSettings["CertFile"];
			if (File.Exists(datoteka))
				Certifikat = new X509Certificate2(datoteka, ConfigurationManager.AppSettings["CertPassword"], X509KeyStorageFlags.Exportable);
		}

		/// <summary>
		/// Signs every element that carries a wsu:Id (the Body and the BinarySecurityToken) with
		/// rsa-sha256 and exclusive c14n, and puts the signature into wsse:Security.
		/// </summary>
		public XDocument FinaPotpis(XDocument xdoc)
		{
			// The BinarySecurityToken's wsu:Id has no wsu prefix in scope; declaring it on the
			// envelope keeps that attribute in its namespace through signing and sending.
			if (xdoc.Root.GetPrefixOfNamespace(Util.WssUtility) == null)
				xdoc.Root.Add(new XAttribute(XNamespace.Xmlns + Schema.wsu, Util.WssUtility));
			XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
			using (XmlReader reader = xdoc.CreateReader())
				doc.Load(reader);
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace(Schema.wsse, Util.WssSecext);
			ns.AddNamespace(Schema.wsu, Util.WssUtility);

			WsuSignedXml potpis = new WsuSignedXml(doc) { SigningKey = Certifikat.PrivateKey };
			potpis.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
			potpis.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
			foreach (XmlElement element in doc.SelectNodes("//*[@wsu:Id]", ns))
			{
				Reference reference = new Reference("#" + element.GetAttribute(Schema.Id, Util.WssUtility));
				reference.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
				reference.AddTransform(new XmlDsigExcC14NTransform());
				potpis.AddReference(reference);
			}
			potpis.ComputeSignature();
			XmlNode security = doc.SelectSingleNode("//wsse:Security", ns);
			security.AppendChild(doc.ImportNode(potpis.GetXml(), true));
			return XDocument.Load(new XmlNodeReader(doc), LoadOptions.PreserveWhitespace);
		}

		/// <summary>Posts the message and returns the reply, or null where the call fails.</summary>
		public XDocument SendSoapMessage(XDocument xdoc, string action)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Adresa);
				request.Method = "POST";
				request.ContentType = "text/xml; charset=utf-8";
				request.Headers.Add("SOAPAction", action);
				using (Stream stream = request.GetRequestStream())
				using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
					xdoc.Save(writer);
				using (WebResponse response = request.GetResponse())
				using (Stream stream = response.GetResponseStream())
					return XDocument.Load(stream, LoadOptions.PreserveWhitespace);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Wraps the content in the signed envelope that every FINA dialog sends, as
		/// ns:name with a request header and ns:Sadrzaj, posts it with the action ns/name and
		/// returns the reply's ns:nameOdgovor, or null where the call fails.
		/// </summary>
		public XElement Posalji(XNamespace ns, string name, object content)
		{
			XNamespace soapenv = Util.SoapEnvelope, tns = Util.CommonTypes, wsse = Util.WssSecext, wsu = Util.WssUtility;
			XDocument xdoc = new XDocument(new XDeclaration(Schema.xmlVer, Schema.utf, Schema.no),
				new XComment(Schema.XmlSoapVer11),
				new XElement(soapenv + Schema.Envelope,
					new XAttribute(XNamespace.Xmlns + Schema.soapenv, soapenv),
					new XAttribute(XNamespace.Xmlns + Schema.eslog, ns),
					new XAttribute(XNamespace.Xmlns + Schema.tns, tns),
					new XElement(soapenv + Schema.Header,
						new XElement(wsse + Schema.Security,
							new XAttribute(XNamespace.Xmlns + Schema.wsse, wsse),
							new XElement(wsse + Schema.BinarySecurityToken,
								new XAttribute(Schema.EncodingType, Util.Base64Binary),
								new XAttribute(Schema.ValueType, Util.X509v3),
								new XAttribute(wsu + Schema.Id, Schema.X509),
								Convert.ToBase64String(Certifikat.RawData)),
							new XElement(wsu + Schema.Timestamp,
								new XAttribute(XNamespace.Xmlns + Schema.wsu, wsu),
								new XAttribute(Schema.Id, Schema.tsId),
								new XElement(wsu + Schema.Created, DateTime.UtcNow.ToString(Schema.dt)),
								new XElement(wsu + Schema.Expires, DateTime.UtcNow.AddMinutes(5.0).ToString(Schema.dt))))),
					new XElement(soapenv + Schema.Body,
						new XAttribute(XNamespace.Xmlns + Schema.wsu, wsu),
						new XAttribute(wsu + Schema.Id, Schema.body),
						new XElement(ns + name,
							new XElement(tns + Schema.ZaglavljeZahtjeva,
								new XElement(tns + Schema.IdPoruke, Guid.NewGuid().ToString()),
								new XElement(tns + Schema.PosiljateljIdentifikator, Schema.OIB + User.Oib),
								new XElement(tns + Schema.PrimateljPorukeIdentifikator, Schema.primatelj)),
							new XElement(ns + Schema.Sadrzaj, content)))));
			XDocument odgovor = SendSoapMessage(FinaPotpis(xdoc), ns.NamespaceName + "/" + name);
			return odgovor?.Root.Element(soapenv + Schema.Body).Element(ns + (name + Schema.Odgovor));
		}

		/// <summary>The reply's error text: OK where the exchange did the job.</summary>
		public static string Greska(XElement odgovor)
		{
			return odgovor.Element((XNamespace)Util.CommonTypes + Schema.ZaglavljeOdgovora).Element((XNamespace)Util.CommonTypes + Schema.greska).Value;
		}

		/// <summary>SignedXml finds elements by wsu:Id only through this override.</summary>
		class WsuSignedXml : SignedXml
		{
			public WsuSignedXml(XmlDocument doc) : base(doc) { }

			public override XmlElement GetIdElement(XmlDocument doc, string id)
			{
				return base.GetIdElement(doc, id) ?? (XmlElement)doc.SelectSingleNode(
					"//*[@*[local-name()='" + Schema.Id + "' and namespace-uri()='" + Util.WssUtility + "']='" + id + "']");
			}
		}
	}
}
