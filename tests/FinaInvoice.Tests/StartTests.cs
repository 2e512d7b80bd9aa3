/*
 * Checks three start-up pieces: the string table's per-slot cache, the offline licence answer and
 * the order of items in two menus. The string-table test puts a cloned data array and a fresh
 * cache in place, then restores both in finally so that later tests see the shared static state
 * unchanged.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FinaInvoice.Text;
using Xunit;

namespace Altetro.Tests
{
	/// <summary>The start: the string table, the licence check and the main window's menus.</summary>
	public class StartTests
	{
		[Fact]
		public void StringTableDecodesASlotOnceThenServesItFromTheCache()
		{
			byte[] data = StringTable.Data;
			try
			{
				StringTable.Data = (byte[])data.Clone();
				StringTable.Cache = new string[StringTable.Cache.Length];
				Encoding.UTF8.GetBytes("čćž").CopyTo(StringTable.Data, 604);
				Assert.Equal("čćž", StringTable.String14());
				// Changing a source byte after the first read shows that the second call returns
				// the cached string rather than decoding the bytes again.
				StringTable.Data[604] = (byte)'x';
				Assert.Equal("čćž", StringTable.String14());
				Assert.Equal("", StringTable.String100());
				Assert.Equal("", StringTable.Cache[100]);
				Assert.Equal(new string(' ', 7), StringTable.String101());
				Assert.Equal(new string(' ', 10), StringTable.UraEchoText());
			}
			finally
			{
				StringTable.Data = data;
				StringTable.Cache = new string[StringTable.Cache.Length];
			}
		}

		[Fact]
		public void LicenceCheckAnswersTrueOffline()
		{
			Assert.False(Web.IsOnline());
			Assert.True(Web.CheckxApp("FinaInvoice"));
		}

		[Fact]
		public void MenusHoldTheirFourItemsInOrder()
		{
			MenuStrip menu = new MenuStrip();
			menu.Items.Add(new FinaIfaMenu());
			menu.Items.Add(new FinaUraMenu());
			FinaIfaMenu ifa = (FinaIfaMenu)menu.Items[0];
			Assert.Equal(4, ifa.DropDownItems.Count);
			Assert.Equal(4, ((FinaUraMenu)menu.Items[1]).DropDownItems.Count);
			// Looking an item up by name must return the same object as index zero, so the first
			// item's Name equals SendInvoiceName.
			Assert.Same(ifa.DropDownItems[0], ifa.DropDownItems[StringTable.SendInvoiceName()]);
			Assert.Equal(StringTable.SendEchoText(), ifa.DropDownItems.Cast<ToolStripItem>().Last().Text);
		}
	}
}
