using System;
using System.Windows.Forms;

namespace Altetro
{
  /// <summary>
  /// The company's incoming invoices of a period, from the incoming-invoice service, with the
  /// same columns, status codes and filter as the outgoing list.
  /// </summary>
  public class FinaUraList : FinaIfaList
  {
    public FinaUraList() : base(Schema.uraTrustPath)
    {
    }

    [STAThread]
    public static new DialogResult Run()
    {
      using (FinaUraList forma = new FinaUraList())
        return forma.ShowDialog();
    }
  }
}
