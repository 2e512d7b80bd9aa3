/*
 * Holds the fixed strings that the exchange's messages and the dialogs share, grouped by use. Each
 * member is const, so its value is copied into every place that uses it at compile time.
 */
namespace Altetro
{
	/// <summary>
	/// Names and values of the exchange's messages and of the FINA dialogs: XML names, formats,
	/// service paths, status codes, control names and captions.
	/// </summary>
	public class Schema
	{
		// Service paths under the exchange's base address from the settings
		public const string stsTrustPath = "ifa";
		/// <summary>
		/// FinaUra, FinaUraEcho and FinaUraList pass this path to WClient; SendEcho and SendInvoice
		/// pass stsTrustPath.
		/// </summary>
		public const string uraTrustPath = "ura";

		// Help pages under User.WebHelp
		public const string Fina_Potvrda = "financ/fina_potvrda.htm";
		public const string Potvrda_racuna = "financ/potvrda_racuna.htm";

		// XML declaration, comment and formats
		public const string xmlVer = "1.0";
		public const string utf = "utf-8";
		public const string no = "no";
		public const string XmlSoapVer11 = "SOAP 1.1";
		/// <summary>
		/// The quoted T and Z are written as literal characters, so formatting with this pattern
		/// converts no time zone.
		/// </summary>
		public const string dt = "yyyy-MM-dd'T'HH:mm:ss'Z'";
		public const string datum = "yyyy-MM-dd";
		/// <summary>
		/// DateEdit both writes and parses with this format, so the day and month need two digits:
		/// text with a one-digit day fails the exact parse, and Value falls back to today.
		/// </summary>
		public const string datumPrikaz = "dd.MM.yyyy";
		/// <summary>
		/// Its six characters match the day and month part of datumPrikaz.
		/// </summary>
		public const string prviDan = "01.01.";

		// Namespace prefixes
		public const string soapenv = "soapenv";
		public const string eslog = "eslog";
		public const string tns = "tns";
		public const string v01 = "v01";
		public const string wsse = "wsse";
		public const string wsu = "wsu";
		public const string wsuBody = "wsu";

		// SOAP and WS-Security names
		public const string Envelope = "Envelope";
		public const string Header = "Header";
		public const string Body = "Body";
		public const string Security = "Security";
		public const string BinarySecurityToken = "BinarySecurityToken";
		public const string EncodingType = "EncodingType";
		public const string ValueType = "ValueType";
		public const string Id = "Id";
		public const string X509 = "X509-1";
		public const string Timestamp = "Timestamp";
		public const string tsId = "TS-1";
		public const string Created = "Created";
		public const string Expires = "Expires";

		// The exchange's messages
		public const string OIB = "9934:";
		/// <summary>
		/// Starts with the same text as OIB, followed by a fixed number.
		/// </summary>
		public const string primatelj = "9934:85821130368";
		/// <summary>
		/// Each dialog compares WClient.Greska's result with this value; any other text is shown to
		/// the user as the exchange's error.
		/// </summary>
		public const string OK = "OK";
		public const string IdPoruke = "IdPoruke";
		public const string Zaglavlje = "Zaglavlje";
		public const string ZaglavljeZahtjeva = "ZaglavljeZahtjeva";
		public const string ZaglavljeOdgovora = "ZaglavljeOdgovora";
		public const string PosiljateljIdentifikator = "PosiljateljIdentifikator";
		public const string PosiljateljPorukeIdentifikator = "PosiljateljPorukeIdentifikator";
		public const string PrimateljPorukeIdentifikator = "PrimateljPorukeIdentifikator";
		public const string greska = "greska";
		public const string Greska = "Greska";
		public const string Sadrzaj = "Sadrzaj";
		public const string PoslovniProces = "PoslovniProces";
		public const string PoslovniProcesOdgovor = "PoslovniProcesOdgovor";
		public const string EvidentirajPoslovniProces = "EvidentirajPoslovniProces";
		public const string EvidentirajPoslovniProcesOdgovor = "EvidentirajPoslovniProcesOdgovor";
		public const string PromijeniStatusRacuna = "PromijeniStatusRacuna";
		public const string ArhivskaKnjizica = "ArhivskaKnjizica";
		public const string PromjenaStatusaRacuna = "PromjenaStatusaRacuna";
		public const string BrRacuna = "BrRacuna";
		public const string BrojRacuna = "BrojRacuna";
		public const string BrojRacunaOdg = "BrojRacuna";
		public const string DatumRacuna = "DatumRacuna";
		public const string PreuzetiStatus = "PreuzetiStatus";
		public const string Status = "Status";
		public const string KratkaOznaka = "KratkaOznaka";
		public const string PopisRacuna = "PopisRacuna";
		public const string PopisRacunaOdgovor = "PopisRacunaOdgovor";
		public const string Upit = "Upit";
		public const string Filter = "Filter";
		public const string Period = "Period";
		public const string DatumOd = "DatumOd";
		public const string DatumDo = "DatumDo";
		public const string Racuni = "Racuni";
		public const string Racun = "Racun";
		public const string IdRacuna = "IdRacuna";
		public const string OibPartnera = "OibPartnera";
		public const string Iznos = "Iznos";
		public const string PosaljiRacun = "PosaljiRacun";
		public const string PreuzmiRacun = "PreuzmiRacun";
		public const string Odgovor = "Odgovor";
		public const string Echo = "Echo";
		/// <summary>
		/// A const built from Util.OutgoingInvoice, which C# therefore requires to be a const
		/// string too; the value is that namespace followed by "/PopisRacuna".
		/// </summary>
		public const string PopisAction = Util.OutgoingInvoice + "/" + PopisRacuna;
		public const string body = "body";
		public const string sep = "#";

		// Status codes: the first is the one an invoice gets when it is sent; the empty one lists all
		public const string stsPocetni = "POSLAN";
		public const string stsPreuzet = "PREUZET";
		public const string stsPrihvacen = "PRIHVACEN";
		public const string stsOdbijen = "ODBIJEN";
		public const string stsPlacen = "PLACEN";
		public const string stsStorniran = "STORNIRAN";
		public const string stsNula = "";
		/// <summary>
		/// The cro values are the displayed words for the sts codes above, in the same order, with
		/// Croatian letters where a word needs them.
		/// </summary>
		public const string croPoslan = "Poslan";
		public const string croPreuzet = "Preuzet";
		public const string croPrihvacen = "Prihvaćen";
		public const string croOdbijen = "Odbijen";
		public const string croPlacen = "Plaćen";
		public const string croStorniran = "Storniran";

		// The invoice list's columns
		public const string colDatum = "DATUM";
		public const string colBroj = "BROJ";
		public const string colOib = "OIB";
		public const string colId = "ID";
		public const string colIznos = "IZNOS";
		public const string colStatus = "STATUS";
		/// <summary>
		/// Each def holds three tab-separated parts: the column name from the col constant above, a
		/// type, and a caption; defBroj splits into BROJ, varchar(30) and Broj računa.
		/// </summary>
		public const string defDatum = "DATUM\tDATUM\tDatum";
		public const string defBroj = "BROJ\tvarchar(30)\tBroj računa";
		public const string defOib = "OIB\tvarchar(11)\tOIB partnera";
		public const string defId = "ID\tvarchar(20)\tId";
		public const string defIznos = "IZNOS\tDOUBLE\tIznos";
		public const string defStatus = "STATUS\tINTEGER\tStatus";
		/// <summary>
		/// A status value is appended to it; for example "STATUS = " + "2" gives "STATUS = 2".
		/// </summary>
		public const string filterStatus = "STATUS = ";

		// Control names
		public const string title = "lblNaslov";
		public const string rac = "lblRacun";
		public const string stsLbl = "lblStatus";
		/// <summary>
		/// Also the Name of SendEcho's tbTekst and of SendInvoice's tbDatoteka; within each form no
		/// two controls share a name.
		/// </summary>
		public const string brRac = "tbBrojRacuna";
		public const string god = "tbGodina";
		public const string cbStatus = "cbStatus";
		public const string btnExitName = "btnExit";
		public const string btnProcName = "btnProc";
		public const string statusRac = "FinaUraSts";

		// Captions and messages
		public const string pocetniBroj = "000";
		public const string zero = "0";
		public const string btnOdustani = "Odustani";
		public const string dohvRac = "Dohvati";
		public const string posalji = "Pošalji";
		public const string statusIzlaznog = "Status izlaznog računa";
		public const string statusRacuna = "Status računa";
		public const string promjeniStatus = "Promjena statusa računa";
		public const string primljeniRacLbl = "Broj primljenog računa:";
		public const string brRacLbl = "Broj računa:";
		public const string godLbl = "Godina:";
		public const string stsNovi = "Novi status:";
		/// <summary>
		/// Answers are built by concatenation: poruka + "15" + spremljen + a path gives "Račun 15
		/// spremljen u " followed by the path, so the spaces belong inside these pieces.
		/// </summary>
		public const string poruka = "Račun ";
		public const string ima = " ima broj ";
		public const string iStatus = " i status ";
		public const string promjenjenStatus = " dobio je status ";
		public const string datoteka = "Datoteka:";
		public const string posaljiRac = "Slanje računa";
		/// <summary>
		/// SendInvoice puts the file name before it and the exchange's IdRacuna after it.
		/// </summary>
		public const string poslan = " poslan, broj na razmjeni ";
		public const string preuzmiRac = "Preuzimanje računa";
		public const string spremljen = " spremljen u ";
		public const string tekst = "Tekst:";
		public const string echoNaslov = "Echo";
		/// <summary>
		/// FinaUra passes it, with the year, to Udf.GetArhivaDir when it saves a fetched invoice.
		/// </summary>
		public const string ura = "URA";
		/// <summary>
		/// Appended after Udf.ValidFilename's result to name the saved file.
		/// </summary>
		public const string xml = ".xml";
		/// <summary>
		/// OpenFileDialog filter text: a label, a bar, then the pattern, so the dialog lists only
		/// .xml files.
		/// </summary>
		public const string xmlFilter = "XML|*.xml";
	}
}
