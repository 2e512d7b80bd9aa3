/*
 * Builds a second drop-down menu entry, laid out like FinaIfaMenu, whose four sub-items each call
 * a static Run method with no arguments when clicked. Display text comes from StringTable, and no
 * item is given a Name.
 */
using System;
using System.Windows.Forms;
using FinaInvoice.Text;

namespace Altetro
{
	public class FinaUraMenu : ToolStripMenuItem
	{
		ToolStripMenuItem receivedListItem = new ToolStripMenuItem();
		ToolStripMenuItem receiveItem = new ToolStripMenuItem();
		ToolStripMenuItem receivedStatusItem = new ToolStripMenuItem();
		ToolStripMenuItem receivedEchoItem = new ToolStripMenuItem();

		public FinaUraMenu()
		{
			// Display order follows this array, so the list item comes before the receive item.
			DropDownItems.AddRange(new ToolStripItem[] { receivedListItem, receiveItem, receivedStatusItem, receivedEchoItem });

			Text = StringTable.UraMenuText();
			receivedListItem.Text = StringTable.UraListText();
			receivedListItem.Click += new EventHandler(OnReceivedListClick);
			receiveItem.Text = StringTable.UraReceiveText();
			receiveItem.Click += new EventHandler(OnReceiveClick);
			receivedStatusItem.Text = StringTable.UraStatusText();
			receivedStatusItem.Click += new EventHandler(OnReceivedStatusClick);
			receivedEchoItem.Text = StringTable.UraEchoText();
			receivedEchoItem.Click += new EventHandler(OnReceivedEchoClick);
		}

		/// <summary>
		/// Nothing from the click event is passed on, so each Run works without knowing which item
		/// or menu raised it.
		/// </summary>
		void OnReceivedListClick(object sender, EventArgs e) { FinaUraList.Run(); }
		void OnReceiveClick(object sender, EventArgs e) { FinaUra.Run(); }
		void OnReceivedStatusClick(object sender, EventArgs e) { FinaUraSts.Run(); }
		void OnReceivedEchoClick(object sender, EventArgs e) { FinaUraEcho.Run(); }
	}
}
