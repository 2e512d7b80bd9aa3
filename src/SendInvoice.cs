/*
 * Loads an invoice file the user picks, sends its root element to the outgoing service's
 * PosaljiRacun operation and reports the number the exchange assigns. The browse button only fills
 * the path box. The send button passes that path to Posalji, a message box shows any non-null text
 * it returns, and focus then moves to the exit button.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Altetro
{
  /// <summary>
  /// Dialog that sends an invoice XML file (a UBL 2.1 Invoice) to the outgoing-invoice service
  /// and shows the answer in a message box.
  /// </summary>
  public class SendInvoice : System.Windows.Forms.Form
  {
    XNamespace eslog = Util.OutgoingInvoice;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbDatoteka;
    private System.Windows.Forms.Button btnTrazi;
    private ProcesBtn btnProc;
    private ExitBtn btnExit;

    WClient WC;

    public SendInvoice()
    {
      WC = new WClient(Schema.stsTrustPath);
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
      this.tbDatoteka = new System.Windows.Forms.TextBox();
      this.btnTrazi = new System.Windows.Forms.Button();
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
      this.label1.Text = Schema.posaljiRac;
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(20, 84);
      this.label2.Name = Schema.rac;
      this.label2.Text = Schema.datoteka;
      // 
      // tbDatoteka
      // 
      this.tbDatoteka.Location = new System.Drawing.Point(110, 81);
      this.tbDatoteka.Name = Schema.brRac;
      this.tbDatoteka.Size = new System.Drawing.Size(270, 26);
      this.tbDatoteka.TabIndex = 1;
      // 
      // btnTrazi
      // 
      this.btnTrazi.Location = new System.Drawing.Point(386, 80);
      this.btnTrazi.Size = new System.Drawing.Size(36, 28);
      this.btnTrazi.TabIndex = 2;
      this.btnTrazi.Text = "...";
      this.btnTrazi.Click += new System.EventHandler(this.btnTrazi_Click);
      // 
      // btnExit
      // 
      this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnExit.Location = new System.Drawing.Point(261, 150);
      this.btnExit.Name = Schema.btnExitName;
      this.btnExit.Size = new System.Drawing.Size(120, 30);
      this.btnExit.TabIndex = 4;
      this.btnExit.Text = Schema.btnOdustani;
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      // 
      // btnProc
      // 
      this.btnProc.Location = new System.Drawing.Point(53, 150);
      this.btnProc.Name = Schema.btnProcName;
      this.btnProc.Size = new System.Drawing.Size(120, 30);
      this.btnProc.TabIndex = 3;
      this.btnProc.Text = Schema.posalji;
      this.btnProc.Click += new System.EventHandler(this.btnProc_Click);
      // 
      // SendInvoice
      // 
      this.ClientSize = new System.Drawing.Size(437, 210);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tbDatoteka);
      this.Controls.Add(this.btnTrazi);
      this.Controls.Add(this.btnProc);
      this.Controls.Add(this.btnExit);
      this.Font = new System.Drawing.Font(Util.FontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = Schema.posaljiRac;
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    [STAThread]
    public static DialogResult Run()
    {
      using (SendInvoice form = new SendInvoice())
        return form.ShowDialog();
    }

    private void btnTrazi_Click(object sender, EventArgs e)
    {
      OpenFileDialog dialog = new OpenFileDialog { Filter = Schema.xmlFilter };
      // The path box changes only when the user confirms a file.
      if (dialog.ShowDialog() == DialogResult.OK)
        tbDatoteka.Text = dialog.FileName;
    }

    private void btnProc_Click(object sender, EventArgs e)
    {
      string odgovor = Posalji(tbDatoteka.Text);
      if (odgovor != null)
        Javi.Poruka(odgovor);
      btnExit.Focus();
    }

    /// <summary>
    /// Sends the file's invoice, as it stands, in the signed envelope and answers the text to
    /// show: the number that the exchange gave it, the exchange's error, or why the file can't
    /// be read; null where the call fails.
    /// </summary>
    public string Posalji(string datoteka)
    {
      XDocument racun;
      // Whitespace nodes are kept when the file loads. Any load failure, such as an empty path, a
      // missing file or malformed XML, comes back as its message text instead of an exception.
      try { racun = XDocument.Load(datoteka, LoadOptions.PreserveWhitespace); }
      catch (Exception ex) { return ex.Message; }
      XElement odgovor = WC.Posalji(eslog, Schema.PosaljiRacun, racun.Root);
      if (odgovor == null)
        return null;
      string greska = WClient.Greska(odgovor);
      if (greska != Schema.OK)
        return greska;
      // For example, a file named inv.xml with IdRacuna 123 in the answer gives "Račun inv.xml
      // poslan, broj na razmjeni 123"; a missing Sadrzaj or IdRacuna throws.
      return Schema.poruka + Path.GetFileName(datoteka) + Schema.poslan
        + odgovor.Element(eslog + Schema.Sadrzaj).Element(eslog + Schema.IdRacuna).Value;
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
