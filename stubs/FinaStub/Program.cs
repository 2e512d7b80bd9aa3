// Stand-in for FINA's e-invoice exchange (which can't be had here) and for the licence server.
// A small HttpListener on 127.0.0.1 whose port comes from the command line. For every SOAP request it
// checks the XML signature against the certificate in the BinarySecurityToken and that the Timestamp has
// not expired. It keeps the invoices sent to it in memory, by sender's and receiver's OIB, and serves the
// status query, the status change, the lists, the receiving of a document and the echo from that store;
// it answers greska = OK or an error text. The licence server's checkxapp.php always gets a date already
// past: a refusal.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;

class Racun
{
	public int Id;
	public string Broj, Posiljatelj, Primatelj, Status = Stub.Statusi[0];
	public DateTime Datum;
	public long Iznos;
	public XElement Dokument;
}

static class Stub
{
	static readonly XNamespace soapenv = "http://schemas.xmlsoap.org/soap/envelope/";
	static readonly XNamespace wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
	static readonly XNamespace wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
	static readonly XNamespace ds = SignedXml.XmlDsigNamespaceUrl;
	static readonly XNamespace v01 = "http://fina.hr/eracun/b2b/CommonTypes/v0.1";
	static readonly XNamespace ubl = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
	static readonly XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
	static readonly XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
	public static readonly string[] Statusi = { "POSLAN", "PREUZET", "PRIHVACEN", "ODBIJEN", "PLACEN", "STORNIRAN" };
	/// <summary>
	/// Invoices live only in this process's memory, so restarting it forgets every invoice and Id
	/// numbering starts again at 1, whereas a real exchange keeps what was sent to it.
	/// </summary>
	static readonly List<Racun> racuni = new List<Racun>();

	static void Main(string[] args)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
		listener.Start();
		Console.WriteLine("FINA stand-in on 127.0.0.1:" + args[0]);
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			string odgovor;
			try
			{
				string zahtjev = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				string put = context.Request.Url.AbsolutePath;
				odgovor = put.EndsWith("checkxapp.php") ? "01.01.2000" : Obradi(zahtjev, put.TrimEnd('/').EndsWith("ura"));
				context.Response.ContentType = "text/xml; charset=utf-8";
			}
			catch (Exception ex)
			{
				context.Response.StatusCode = 500;
				odgovor = ex.Message;
			}
			byte[] bytes = new UTF8Encoding(false).GetBytes(odgovor);
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	/// <summary>Checks the message, then answers it from the store; ura: the incoming-invoice service.</summary>
	static string Obradi(string zahtjev, bool ura)
	{
		XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
		doc.LoadXml(zahtjev);
		XDocument poruka = XDocument.Parse(zahtjev, LoadOptions.PreserveWhitespace);
		XElement upit = poruka.Root.Element(soapenv + "Body").Elements().First();
		XNamespace ns = upit.Name.Namespace;
		XElement sadrzaj = upit.Element(ns + "Sadrzaj");
		XElement zaglavlje = upit.Elements().First();
		string oib = zaglavlje.Elements().First(e => e.Name.LocalName.StartsWith("Posiljatelj")).Value.Split(':').Last();
		List<object> vrati = new List<object>();
		string greska = Provjeri(doc, poruka);
		if (greska == null)
			greska = Posao(upit.Name.LocalName, ura, oib, ns, sadrzaj, vrati);
		XElement zaglavljeOdgovora = upit.Name.LocalName == "PopisRacuna"
			? (greska == "OK" ? null : new XElement(v01 + "Greska", new XElement(v01 + "greska", greska)))
			: new XElement(v01 + "ZaglavljeOdgovora", new XElement(v01 + "greska", greska));
		return new XDocument(new XElement(soapenv + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", soapenv),
			new XElement(soapenv + "Body", new XElement(ns + (upit.Name.LocalName + "Odgovor"), zaglavljeOdgovora, vrati)))).ToString(SaveOptions.DisableFormatting);
	}

	/// <summary>The signature against the BinarySecurityToken's certificate, covering the Body; the Timestamp.</summary>
	static string Provjeri(XmlDocument doc, XDocument poruka)
	{
		XElement security = poruka.Root.Element(soapenv + "Header")?.Element(wsse + "Security");
		XElement token = security?.Element(wsse + "BinarySecurityToken");
		XElement signature = security?.Element(ds + "Signature");
		if (token == null || signature == null)
			return "Poruka nije potpisana";
		X509Certificate2 certifikat = new X509Certificate2(Convert.FromBase64String(token.Value));
		WsuSignedXml potpis = new WsuSignedXml(doc);
		potpis.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
		string body = "#" + (string)poruka.Root.Element(soapenv + "Body").Attribute(wsu + "Id");
		if (!potpis.SignedInfo.References.Cast<Reference>().Any(r => r.Uri == body) || !potpis.CheckSignature(certifikat.PublicKey.Key))
			return "Potpis poruke nije valjan";
		XElement expires = security.Element(wsu + "Timestamp")?.Element(wsu + "Expires");
		if (expires == null || DateTime.Parse(expires.Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) < DateTime.UtcNow)
			return "Poruka je istekla";
		return null;
	}

	/// <summary>Does the job that the request names for the caller oib; answers OK or an error text.</summary>
	static string Posao(string posao, bool ura, string oib, XNamespace ns, XElement sadrzaj, List<object> vrati)
	{
		lock (racuni)
		{
			switch (posao)
			{
				case "Echo":
					vrati.Add(new XElement(ns + "Sadrzaj", sadrzaj.Value));
					return "OK";
				case "PosaljiRacun":
					return Posalji(oib, ns, sadrzaj.Elements().FirstOrDefault(), vrati);
				case "EvidentirajPoslovniProces":
				{
					XElement knjizica = sadrzaj.Elements().First();
					Racun racun = Nadji(r => r.Posiljatelj == oib, knjizica.Elements().First().Value, knjizica.Elements().Last().Value);
					if (racun == null)
						return "Račun nije pronađen";
					vrati.Add(new XElement(knjizica.Name, new XElement(v01 + "PromjenaStatusaRacuna",
						new XElement(v01 + "BrojRacuna", racun.Id), new XElement(v01 + "PreuzetiStatus", racun.Status))));
					return "OK";
				}
				case "PoslovniProces":
				{
					XElement promjena = sadrzaj.Elements().First();
					Racun racun = Nadji(r => r.Primatelj == oib, promjena.Elements().First().Value, null);
					string status = promjena.Descendants(v01 + "KratkaOznaka").First().Value;
					if (racun == null)
						return "Račun nije pronađen";
					if (!Statusi.Contains(status))
						return "Nepoznat status " + status;
					racun.Status = status;
					return "OK";
				}
				case "PreuzmiRacun":
				{
					Racun racun = Nadji(r => r.Primatelj == oib, sadrzaj.Elements().First().Value, sadrzaj.Elements().Last().Value);
					if (racun == null)
						return "Račun nije pronađen";
					vrati.Add(new XElement(ns + "Sadrzaj", racun.Dokument));
					return "OK";
				}
				case "PopisRacuna":
				{
					DateTime od = DateTime.Parse(sadrzaj.Descendants(v01 + "DatumOd").First().Value, CultureInfo.InvariantCulture);
					DateTime @do = DateTime.Parse(sadrzaj.Descendants(v01 + "DatumDo").First().Value, CultureInfo.InvariantCulture);
					vrati.Add(new XElement(ns + "Racuni", racuni
						.Where(r => (ura ? r.Primatelj : r.Posiljatelj) == oib && r.Datum >= od && r.Datum <= @do)
						.Select(r => new XElement(ns + "Racun",
							new XElement(ns + "IdRacuna", r.Id),
							new XElement(ns + "DatumRacuna", r.Datum.ToString("yyyy-MM-dd")),
							new XElement(ns + "BrojRacuna", r.Broj + "#" + r.Datum.Year),
							new XElement(ns + "OibPartnera", ura ? r.Posiljatelj : r.Primatelj),
							new XElement(ns + "Iznos", r.Iznos),
							new XElement(v01 + "Status", new XElement(v01 + "KratkaOznaka", r.Status))))));
					return "OK";
				}
			}
			return "Nepoznat zahtjev " + posao;
		}
	}

	/// <summary>Keeps a UBL invoice as the sender's outgoing and the buyer's incoming invoice.</summary>
	static string Posalji(string oib, XNamespace ns, XElement dokument, List<object> vrati)
	{
		if (dokument == null || dokument.Name != ubl + "Invoice")
			return "Dokument nije račun (UBL 2.1 Invoice)";
		string broj = (string)dokument.Element(cbc + "ID");
		string datum = (string)dokument.Element(cbc + "IssueDate");
		string kupac = (string)dokument.Element(cac + "AccountingCustomerParty")?.Element(cac + "Party")?.Element(cbc + "EndpointID");
		string iznos = (string)dokument.Element(cac + "LegalMonetaryTotal")?.Element(cbc + "PayableAmount");
		if (string.IsNullOrWhiteSpace(broj) || datum == null || string.IsNullOrWhiteSpace(kupac) || iznos == null)
			return "Računu nedostaje broj, datum izdavanja, OIB kupca ili iznos za plaćanje";
		Racun racun = new Racun
		{
			Id = racuni.Count + 1, Broj = broj, Posiljatelj = oib, Primatelj = kupac, Dokument = dokument,
			Datum = DateTime.Parse(datum, CultureInfo.InvariantCulture),
			Iznos = (long)Math.Round(decimal.Parse(iznos, CultureInfo.InvariantCulture) * 100)
		};
		if (Nadji(r => r.Posiljatelj == oib, broj, racun.Datum.Year.ToString()) != null)
			return "Račun " + broj + " je već poslan";
		racuni.Add(racun);
		vrati.Add(new XElement(ns + "Sadrzaj", new XElement(ns + "IdRacuna", racun.Id)));
		return "OK";
	}

	/// <summary>The newest invoice of the caller by number, and by year where one is given.</summary>
	static Racun Nadji(Func<Racun, bool> cija, string broj, string godina)
	{
		return racuni.LastOrDefault(r => cija(r) && r.Broj == broj && (godina == null || r.Datum.Year.ToString() == godina));
	}

	/// <summary>SignedXml finds elements by wsu:Id only through this override.</summary>
	class WsuSignedXml : SignedXml
	{
		public WsuSignedXml(XmlDocument doc) : base(doc) { }

		public override XmlElement GetIdElement(XmlDocument doc, string id)
		{
			return base.GetIdElement(doc, id) ?? (XmlElement)doc.SelectSingleNode(
				"//*[@*[local-name()='Id' and namespace-uri()='" + wsu.NamespaceName + "']='" + id + "']");
		}
	}
}
