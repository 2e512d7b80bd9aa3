using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The forms and message boxes of the tests share one WinForms: the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Altetro.Tests
{
	/// <summary>Reaches the dialogs' own members and reads the message boxes that their code shows.</summary>
	static class Helpers
	{
		const BindingFlags Svi = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;

		public static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Svi);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, Svi | BindingFlags.DeclaredOnly);
				if (m != null)
					return m.Invoke(o, args);
			}
			throw new MissingMethodException(name);
		}

		/// <summary>Runs the action and answers the text of the message box that it showed, closing it.</summary>
		public static string Message(Action action)
		{
			string text = null;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					FieldInfo f = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					if (f == null)
						continue;
					text = (string)f.GetValue(form);
					timer.Stop();
					form.Close();
					return;
				}
			};
			timer.Start();
			action();
			timer.Stop();
			return text;
		}

		/// <summary>A UBL 2.1 invoice to our own OIB, written to a new file.</summary>
		public static string Invoice(string number, DateTime date, string amount)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			File.WriteAllText(path,
				"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" "
				+ "xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" "
				+ "xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">\n"
				+ "  <cbc:ID>" + number + "</cbc:ID>\n  <cbc:IssueDate>" + date.ToString("yyyy-MM-dd") + "</cbc:IssueDate>\n"
				+ "  <cac:AccountingCustomerParty>\n    <cac:Party>\n      <cbc:EndpointID schemeID=\"9934\">" + User.Oib
				+ "</cbc:EndpointID>\n    </cac:Party>\n  </cac:AccountingCustomerParty>\n"
				+ "  <cac:LegalMonetaryTotal>\n    <cbc:PayableAmount currencyID=\"EUR\">" + amount
				+ "</cbc:PayableAmount>\n  </cac:LegalMonetaryTotal>\n</Invoice>\n");
			return path;
		}

		/// <summary>Sends a new invoice through SendInvoice and answers its number.</summary>
		public static string Send(DateTime date, string amount = "100.00")
		{
			string number = "T-" + Guid.NewGuid().ToString("N").Substring(0, 10);
			string answer = new SendInvoice().Posalji(Invoice(number, date, amount));
			if (answer == null || !answer.Contains(Schema.poslan))
				throw new InvalidOperationException("not sent: " + answer);
			return number;
		}
	}
}
