using System.Text;

namespace FinaInvoice.Text
{
	internal partial class StringTable
	{
		/// <summary>
		/// The table's bytes are not part of the project: Data holds a blank placeholder of spaces
		/// that covers every slot, up to 6377, and Cache has one entry a slot, 358 in all.
		/// </summary>
		static StringTable()
		{
			Data = Encoding.UTF8.GetBytes(new string(' ', 6377));
			Cache = new string[358];
		}

		/// <summary>
		/// The menus' slots, appended after offset 6170 in the order the menus use them: the
		/// outgoing menu (its caption, then each item's Name where it has one, and Text), then
		/// the incoming menu.
		/// </summary>
		public static string IfaMenuText() => (Cache[345] ?? Decode(345, 6170, 14));

		public static string SendInvoiceName() => (Cache[346] ?? Decode(346, 6184, 15));

		public static string SendInvoiceText() => (Cache[347] ?? Decode(347, 6199, 20));

		public static string IfaListText() => (Cache[348] ?? Decode(348, 6219, 20));

		public static string InvoiceStatusName() => (Cache[349] ?? Decode(349, 6239, 17));

		public static string InvoiceStatusText() => (Cache[350] ?? Decode(350, 6256, 21));

		public static string SendEchoName() => (Cache[351] ?? Decode(351, 6277, 12));

		public static string SendEchoText() => (Cache[352] ?? Decode(352, 6289, 10));

		public static string UraMenuText() => (Cache[353] ?? Decode(353, 6299, 13));

		public static string UraListText() => (Cache[354] ?? Decode(354, 6312, 20));

		public static string UraReceiveText() => (Cache[355] ?? Decode(355, 6332, 16));

		public static string UraStatusText() => (Cache[356] ?? Decode(356, 6348, 19));

		public static string UraEchoText() => (Cache[357] ?? Decode(357, 6367, 10));
	}
}
