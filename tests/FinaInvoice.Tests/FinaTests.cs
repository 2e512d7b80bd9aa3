using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Altetro.Tests
{
	/// <summary>The FINA jobs, against the stand-in.</summary>
	public class FinaTests
	{
		[Fact]
		public void InvoiceStatusShowsNumberAndStatusOfSentInvoice()
		{
			string number = Helpers.Send(DateTime.Today);
			InvoiceStatus form = new InvoiceStatus();
			Helpers.Field<TextBox>(form, "tbOIB").Text = number;
			Helpers.Field<TextBox>(form, "tbGodina").Text = DateTime.Today.Year.ToString();
			string message = Helpers.Message(() => Helpers.Call(form, "btnProc_Click", form, EventArgs.Empty));
			Assert.StartsWith(Schema.poruka + number + Schema.ima, message);
			Assert.EndsWith(Schema.jeBroj + Schema.stsPocetni, message);

			Helpers.Field<TextBox>(form, "tbOIB").Text = "nema-" + number;
			Assert.Equal("Račun nije pronađen", Helpers.Message(() => Helpers.Call(form, "btnProc_Click", form, EventArgs.Empty)));
		}
	}
}
