/*
 * Sends a piece of text to a service's Echo operation and shows what comes back, or the service's
 * error. The protected constructor chooses the service path and namespace, so one form serves both
 * directions. The button handler calls Echo and passes any non-null result to a message box.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Altetro
{
  /// <summary>
  /// Dialog that sends an echo to the outgoing-invoice service and shows the text that comes
  /// back; FinaUraEcho sends it to the incoming-invoice service.
  /// </summary>
  public class SendEcho : System.Windows.Forms.Form
  {
    XNamespace eslog;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbTekst;
    private ProcesBtn btnProc;
    private ExitBtn btnExit;

    WClient WC;

    public SendEcho() : this(Schema.stsTrustPath, Util.OutgoingInvoice)
    {
    }

    /// <summary>The service's path under the exchange's base address, and its namespace.</summary>
    protected SendEcho(string trustPath, string ns)
    {
      WC = new WClient(trustPath);
      // The string converts implicitly to an XNamespace, which names both the request and the
      // Sadrzaj element read from the answer.
      eslog = ns;
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.tbTekst = new System.Windows.Forms.TextBox();
      this.btnExit = new ExitBtn();
      this.btnProc = new ProcesBtn();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font(Util.FontName, 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = Schema.title;
      this.label1.Size = new System.Drawing.Size(436, 79);
      this.label1.Text = Schema.echoNaslov;
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(44, 84);
      this.label2.Name = Schema.rac;
      this.label2.Text = Schema.tekst;
      // 
      // tbTekst
      // 
      this.tbTekst.Location = new System.Drawing.Point(140, 81);
      this.tbTekst.Name = Schema.brRac;
      this.tbTekst.Size = new System.Drawing.Size(244, 26);
      this.tbTekst.TabIndex = 1;
      this.tbTekst.Text = Schema.echoNaslov;
      // 
      // btnExit
      // 
      this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnExit.Location = new System.Drawing.Point(261, 150);
      this.btnExit.Name = Schema.btnExitName;
      this.btnExit.Size = new System.Drawing.Size(120, 30);
      this.btnExit.TabIndex = 3;
      this.btnExit.Text = Schema.btnOdustani;
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      // 
      // btnProc
      // 
      this.btnProc.Location = new System.Drawing.Point(53, 150);
      this.btnProc.Name = Schema.btnProcName;
      this.btnProc.Size = new System.Drawing.Size(120, 30);
      this.btnProc.TabIndex = 2;
      this.btnProc.Text = Schema.posalji;
      this.btnProc.Click += new System.EventHandler(this.btnProc_Click);
      // 
      // SendEcho
      // 
      this.ClientSize = new System.Drawing.Size(437, 210);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tbTekst);
      this.Controls.Add(this.btnProc);
      this.Controls.Add(this.btnExit);
      this.Font = new System.Drawing.Font(Util.FontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = Schema.echoNaslov;
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    [STAThread]
    public static DialogResult Run()
    {
      // Builds the outgoing form; FinaUraEcho hides Run with a version that builds its own type.
      using (SendEcho form = new SendEcho())
        return form.ShowDialog();
    }

    private void btnProc_Click(object sender, EventArgs e)
    {
      string odgovor = Echo(tbTekst.Text);
      if (odgovor != null)
        Javi.Poruka(odgovor);
      btnExit.Focus();
    }

    /// <summary>
    /// Answers the text that the service echoes, or its error; null where the call fails.
    /// </summary>
    public string Echo(string tekst)
    {
      XElement odgovor = WC.Posalji(eslog, Schema.Echo, tekst);
      if (odgovor == null)
        return null;
      string greska = WClient.Greska(odgovor);
      // On OK the answer's Sadrzaj text is returned; an answer without Sadrzaj throws.
      return greska == Schema.OK ? odgovor.Element(eslog + Schema.Sadrzaj).Value : greska;
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
