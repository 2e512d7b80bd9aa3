using System;
using System.Windows.Forms;

namespace Altetro
{
	/// <summary>
	/// The start: the licence check, then the main window with the outgoing and incoming invoice
	/// menus.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			if (!Web.CheckxApp("FinaInvoice"))
				return;
			Application.EnableVisualStyles();
			Form glavni = new Form { Text = "FINA", Width = 800, Height = 600 };
			MenuStrip izbornik = new MenuStrip();
			izbornik.Items.Add(new FinaIfaMenu());
			izbornik.Items.Add(new FinaUraMenu());
			glavni.MainMenuStrip = izbornik;
			glavni.Controls.Add(izbornik);
			Application.Run(glavni);
		}
	}
}
