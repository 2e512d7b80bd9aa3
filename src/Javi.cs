/*
 * Shows the dialogs' answer texts in a plain message box.
 */
using System.Windows.Forms;

namespace Altetro
{
	public class Javi
	{
		public static void Poruka(string tekst)
		{
			MessageBox.Show(tekst);
		}
	}
}
