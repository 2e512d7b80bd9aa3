/*
 * Drives the FINA dialogs as a user would: it fills their private controls and invokes their
 * handlers through Helpers, then checks the message boxes they show against replies from the local
 * FINA service. Helpers.Invoice names our own OIB as buyer, so every invoice a test sends is both
 * outgoing and incoming for the same company. That lets one test send, query, change the status of
 * and download the same invoice. Each test makes its own invoice numbers, and the list tests
 * filter rows by those numbers, since invoices from other tests stay in the service's store.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Altetro.Tests
{
	/// <summary>The FINA jobs, through the dialogs' own code, against the stand-in.</summary>
	public class FinaTests
	{
		/// <summary>
		/// Answers the text of the message box that btnProc_Click shows, or null where it shows
		/// none.
		/// </summary>
		static string Click(Form form)
		{
			return Helpers.Message(() => Helpers.Call(form, "btnProc_Click", form, EventArgs.Empty));
		}

		static string Status(string number, string year)
		{
			InvoiceStatus form = new InvoiceStatus();
			Helpers.Field<TextBox>(form, "tbBrojRacuna").Text = number;
			Helpers.Field<TextBox>(form, "tbGodina").Text = year;
			return Click(form);
		}

		[Fact]
		public void InvoiceStatusShowsNumberAndStatusOfSentInvoice()
		{
			string number = Helpers.Send(DateTime.Today);
			string message = Status(number, DateTime.Today.Year.ToString());
			Assert.Matches("^" + Schema.poruka + number + Schema.ima + "[0-9]+" + Schema.iStatus + Schema.stsPocetni + "$", message);
			// The service matches the year too, so the same number a year earlier is not found.
			Assert.Equal("Račun nije pronađen", Status(number, (DateTime.Today.Year - 1).ToString()));
		}

		[Fact]
		public void FinaUraStsChangesStatusOfReceivedInvoice()
		{
			string number = Helpers.Send(DateTime.Today);
			FinaUraSts form = new FinaUraSts();
			Helpers.Field<TextBox>(form, "tbBrojRacuna").Text = number;
			// The test expects index 3 to be the rejected status.
			Helpers.Field<ComboBox>(form, "cbStatus").SelectedIndex = 3;
			Assert.Equal(Schema.poruka + number + Schema.promjenjenStatus + Schema.stsOdbijen, Click(form));
			// The status query sees the change at once because sender and receiver are the same
			// company.
			Assert.EndsWith(Schema.iStatus + Schema.stsOdbijen, Status(number, DateTime.Today.Year.ToString()));

			Helpers.Field<ComboBox>(form, "cbStatus").SelectedIndex = 0;
			// Index 0 is expected to be the downloaded status.
			Assert.Equal(Schema.croPreuzet, Helpers.Field<ComboBox>(form, "cbStatus").SelectedItem);
			Helpers.Field<TextBox>(form, "tbBrojRacuna").Text = "nema-" + number;
			Assert.Equal("Račun nije pronađen", Click(form));
			// ChangeStatus passes the status text as given, so a status the service does not know
			// comes back as the reply's error.
			XDocument reply = form.ChangeStatus(number, "NEPOZNAT");
			Assert.Equal("Nepoznat status NEPOZNAT", reply.Descendants((XNamespace)Util.CommonTypes + Schema.greska).Single().Value);

			WClient closed = Helpers.Field<WClient>(form, "WC");
			// Points the form's client at port 9 on the loopback, where nothing is expected to
			// answer; SendSoapMessage then gives null, and the dialog is expected to show no
			// message.
			typeof(WClient).GetField("Adresa", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(closed, "http://127.0.0.1:9/");
			Assert.Null(Click(form));
		}

		[Fact]
		public void MessageChangedAfterSigningIsRefused()
		{
			string number = Helpers.Send(DateTime.Today);
			FinaUraSts form = new FinaUraSts();
			WClient client = new WClient(Schema.uraTrustPath);
			XDocument signed = client.FinaPotpis((XDocument)Helpers.Call(form, "ForStatusPR", number, Schema.stsPlacen));
			// Changing the number after signing breaks the Body's digest; had the signature not
			// been checked first, the reply would be Račun nije pronađen instead.
			signed.Descendants((XNamespace)Util.IncomingInvoice + Schema.BrojRacuna).Single().Value = "nema-" + number;
			XDocument reply = client.SendSoapMessage(signed, WClient.PoslovniProcesAction);
			Assert.Equal("Potpis poruke nije valjan", reply.Descendants((XNamespace)Util.CommonTypes + Schema.greska).Single().Value);
		}

		[Fact]
		public void SendInvoiceSendsAnInvoiceOnceAndRefusesOtherDocuments()
		{
			string number = "S-" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string path = Helpers.Invoice(number, DateTime.Today, "50.00");
			SendInvoice form = new SendInvoice();
			// With no file chosen, the dialog still shows some message.
			Assert.NotEmpty(Click(form));
			Helpers.Field<TextBox>(form, "tbDatoteka").Text = path;
			Assert.Matches("^" + Schema.poruka + Path.GetFileName(path) + Schema.poslan + "[0-9]+$", Click(form));
			// Sending the same file a second time is refused as a duplicate of number and year.
			Assert.Equal("Račun " + number + " je već poslan", Click(form));

			File.WriteAllText(path, "<Narudzba><ID>1</ID></Narudzba>");
			Assert.Equal("Dokument nije račun (UBL 2.1 Invoice)", Click(form));
			// Renaming PayableAmount leaves the invoice without an amount to pay; the X- number
			// keeps it apart from the invoice already sent.
			File.WriteAllText(path, File.ReadAllText(Helpers.Invoice("X-" + number, DateTime.Today, "1")).Replace("PayableAmount", "TaxAmount"));
			Assert.StartsWith("Računu nedostaje", Click(form));
		}

		static FinaIfaList List(FinaIfaList form, DateTime end, int period)
		{
			form.Show();
			Helpers.Field<DateEdit>(form, "DoDana").Value = end;
			Helpers.Field<ComboBox>(form, "OdaberiPeriod").SelectedIndex = -1;
			// Going through -1 makes the period change fire even when the same index is chosen
			// again; panel1_Leave is then what the tests call to fetch the list.
			Helpers.Field<ComboBox>(form, "OdaberiPeriod").SelectedIndex = period;
			Helpers.Call(form, "panel1_Leave", form, EventArgs.Empty);
			return form;
		}

		static DataRowView[] Rows(FinaIfaList form, params string[] numbers)
		{
			return Helpers.Field<DataView>(form, "List").Cast<DataRowView>().Where(r => numbers.Contains((string)r[Schema.colBroj])).ToArray();
		}

		[Fact]
		public void FinaIfaListShowsSentInvoicesOfThePeriodByStatus()
		{
			// A mid-June date in a random year from 1990 to 2019; the second invoice, three days
			// earlier, still falls in the week before it.
			DateTime date = new DateTime(1990 + new Random().Next(30), 6, 15);
			string first = Helpers.Send(date, "123.45"), second = Helpers.Send(date.AddDays(-3), "10");
			FinaIfaList form = List(new FinaIfaList(), date, 0);
			// Ordering by amount puts the second invoice's 10 before the first invoice's 123.45.
			DataRowView[] rows = Rows(form, first, second).OrderBy(r => r[Schema.colIznos]).ToArray();
			Assert.Equal(2, rows.Length);
			Assert.Equal(new object[] { date.AddDays(-3), second, User.Oib, 10.0, 0 },
				new[] { Schema.colDatum, Schema.colBroj, Schema.colOib, Schema.colIznos, Schema.colStatus }.Select(c => rows[0][c]));
			Assert.Equal(123.45, rows[1][Schema.colIznos]);
			Assert.Equal(Helpers.Field<DataView>(form, "List").Count, Helpers.Field<myGridView>(form, "DataList").Rows.Count);
			// Ending 20 days earlier, the week runs from 27 to 20 days before the date and takes
			// in neither invoice.
			Assert.Empty(Rows(List(form, date.AddDays(-20), 0), first, second));
			List(form, date, 0);
			// An empty reply is expected to leave the rows of the last load in place.
			Helpers.Call(form, "PopuniTablicu", new XElement("PopisRacunaOdgovor"));
			Assert.Equal(2, Rows(form, first, second).Length);

			FinaUraSts sts = new FinaUraSts();
			sts.ChangeStatus(first, Schema.stsPrihvacen);
			List(form, date, 0);
			ComboBox status = Helpers.Field<ComboBox>(form, "Status");
			status.SelectedIndex = 2;
			Assert.Equal(new[] { first }, Rows(form, first, second).Select(r => r[Schema.colBroj]));
			status.SelectedIndex = 0;
			Assert.Equal(new[] { second }, Rows(form, first, second).Select(r => r[Schema.colBroj]));
			// Index 6 comes after the six statuses and is expected to show all rows.
			status.SelectedIndex = 6;
			Assert.Equal(2, Rows(form, first, second).Length);
		}

		[Fact]
		public void FinaIfaListPeriodIsCountedBackFromTheEndDate()
		{
			FinaIfaList form = new FinaIfaList();
			DateEdit od = Helpers.Field<DateEdit>(form, "OdDana"), @do = Helpers.Field<DateEdit>(form, "DoDana");
			ComboBox period = Helpers.Field<ComboBox>(form, "OdaberiPeriod");
			@do.Value = new DateTime(2024, 3, 15);
			period.SelectedIndex = 0;
			// Index 0 counts a week back: 15 March gives 8 March.
			Assert.Equal(new DateTime(2024, 3, 8), od.Value);
			period.SelectedIndex = 1;
			// Index 1 gives 4 February, 40 days before 15 March 2024.
			Assert.Equal(new DateTime(2024, 2, 4), od.Value);
			period.SelectedIndex = 2;
			// Index 2 starts at the first day of the end date's year.
			Assert.Equal(new DateTime(2024, 1, 1), od.Value);
		}

		[Fact]
		public void FinaUraListShowsReceivedInvoicesOfThePeriod()
		{
			DateTime date = new DateTime(1990 + new Random().Next(30), 9, 15);
			string number = Helpers.Send(date, "7.5");
			// The cast holds because List returns the form it was given.
			FinaUraList form = (FinaUraList)List(new FinaUraList(), date, 1);
			DataRowView row = Rows(form, number).Single();
			Assert.Equal(7.5, row[Schema.colIznos]);
			Assert.Equal(User.Oib, row[Schema.colOib]);
			new FinaUraSts().ChangeStatus(number, Schema.stsPlacen);
			Helpers.Field<ComboBox>(form, "Status").SelectedIndex = 4;
			// The rows still carry the status from the earlier load, so filtering on index 4,
			// which the test uses as paid, finds nothing until the list is read again.
			Assert.Empty(Rows(form, number));
			List(form, date, 1);
			Assert.Single(Rows(form, number));
		}

		[Fact]
		public void FinaUraSavesReceivedInvoiceInTheArchive()
		{
			// The slash cannot go into a file name, so the archive path goes through
			// ValidFilename.
			string number = "U/" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string sent = Helpers.Invoice(number, DateTime.Today, "99.99");
			Assert.Contains(Schema.poslan, new SendInvoice().Posalji(sent));
			string year = DateTime.Today.Year.ToString();
			string message = new FinaUra().Preuzmi(number, year);
			string path = Udf.GetArhivaDir(Schema.ura, year) + Udf.ValidFilename(number) + Schema.xml;
			Assert.Equal(Schema.poruka + number + Schema.spremljen + path, message);
			// The saved file holds the sent document unchanged, whitespace included.
			Assert.True(XNode.DeepEquals(XDocument.Load(sent, LoadOptions.PreserveWhitespace).Root, XDocument.Load(path, LoadOptions.PreserveWhitespace).Root));
			// The same number under another year is not found.
			Assert.Equal("Račun nije pronađen", new FinaUra().Preuzmi(number, "1999"));
		}

		[Fact]
		public void SendEchoComesBackFromTheOutgoingService()
		{
			Assert.Equal("izlazni", new SendEcho().Echo("izlazni"));
		}

		[Fact]
		public void FinaUraEchoComesBackFromTheIncomingService()
		{
			Assert.Equal("ulazni", new FinaUraEcho().Echo("ulazni"));
		}
	}
}
