/*
 * Gives the same echo dialog as SendEcho, built with the incoming-invoice service path and
 * namespace; Run is hidden so it opens this type.
 */
using System;
using System.Windows.Forms;

namespace Altetro
{
  /// <summary>The echo to the incoming-invoice service.</summary>
  public class FinaUraEcho : SendEcho
  {
    public FinaUraEcho() : base(Schema.uraTrustPath, Util.IncomingInvoice)
    {
    }

    [STAThread]
    public static new DialogResult Run()
    {
      using (FinaUraEcho form = new FinaUraEcho())
        return form.ShowDialog();
    }
  }
}
