/*
 * Builds a drop-down menu entry with four sub-items, each of which calls a static Run method with
 * no arguments when clicked. All display text and item names come from StringTable. The menu holds
 * no state beyond its four child items.
 */
using System;
using System.Windows.Forms;
using FinaInvoice.Text;

namespace Altetro

{
	public class FinaIfaMenu : ToolStripMenuItem
	{
		ToolStripMenuItem sendInvoiceItem = new ToolStripMenuItem();
		ToolStripMenuItem invoiceListItem = new ToolStripMenuItem();
		ToolStripMenuItem invoiceStatusItem = new ToolStripMenuItem();
		ToolStripMenuItem sendEchoItem = new ToolStripMenuItem();

		public FinaIfaMenu()
		{
			// Sub-items appear in this array's order, whatever order their properties are set in
			// below.
			DropDownItems.AddRange(new ToolStripItem[] { sendInvoiceItem, invoiceListItem, invoiceStatusItem, sendEchoItem });

			Text = StringTable.IfaMenuText();
			// Three of the four items get a Name, which lets them be looked up by key in
			// DropDownItems; the list item has none.
			sendInvoiceItem.Name = StringTable.SendInvoiceName();
			sendInvoiceItem.Text = StringTable.SendInvoiceText();
			sendInvoiceItem.Click += new EventHandler(OnSendInvoiceClick);
			invoiceListItem.Text = StringTable.IfaListText();
			invoiceListItem.Click += new EventHandler(OnInvoiceListClick);
			invoiceStatusItem.Name = StringTable.InvoiceStatusName();
			invoiceStatusItem.Text = StringTable.InvoiceStatusText();
			invoiceStatusItem.Click += new EventHandler(OnInvoiceStatusClick);
			sendEchoItem.Name = StringTable.SendEchoName();
			sendEchoItem.Text = StringTable.SendEchoText();
			sendEchoItem.Click += new EventHandler(OnSendEchoClick);
		}

		void OnSendInvoiceClick(object sender, EventArgs e) { SendInvoice.Run(); }
		void OnInvoiceListClick(object sender, EventArgs e) { FinaIfaList.Run(); }
		void OnInvoiceStatusClick(object sender, EventArgs e) { InvoiceStatus.Run(); }
		void OnSendEchoClick(object sender, EventArgs e) { SendEcho.Run(); }
	}
}
