/*
 * Asks the incoming-invoice service for one invoice by number and year, then writes the returned
 * document as an XML file in that year's archive folder. The button handler passes the two text
 * boxes to Preuzmi. Preuzmi builds the request, checks the answer against Schema.OK and saves the
 * file. When its text result is not null, a message box shows it.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Altetro
{
  /// <summary>
  /// Dialog that receives an incoming invoice by number and year from the incoming-invoice
  /// service and saves its document in the e-archive folder.
  /// </summary>
  public class FinaUra : System.Windows.Forms.Form
  {
    XNamespace eslog = Util.IncomingInvoice;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox tbBroj;
    private System.Windows.Forms.TextBox tbGodina;
    private ProcesBtn btnProc;
    private ExitBtn btnExit;

    WClient WC;

    public FinaUra()
    {
      WC = new WClient(Schema.uraTrustPath);
      InitializeComponent();
      // Runs after InitializeComponent because tbGodina is created there; the box starts with the
      // current calendar year.
      this.tbGodina.Text = DateTime.Now.Year.ToString();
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
      this.label5 = new System.Windows.Forms.Label();
      this.tbBroj = new System.Windows.Forms.TextBox();
      this.tbGodina = new System.Windows.Forms.TextBox();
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
      this.label1.Text = Schema.preuzmiRac;
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(48, 84);
      this.label2.Name = Schema.rac;
      this.label2.Text = Schema.brRacLbl;
      // 
      // tbBroj
      // 
      this.tbBroj.Location = new System.Drawing.Point(187, 81);
      this.tbBroj.Name = Schema.brRac;
      this.tbBroj.Size = new System.Drawing.Size(193, 26);
      this.tbBroj.TabIndex = 1;
      this.tbBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(48, 124);
      this.label5.Name = Schema.stsLbl;
      this.label5.Text = Schema.godLbl;
      // 
      // tbGodina
      // 
      this.tbGodina.Location = new System.Drawing.Point(276, 121);
      this.tbGodina.Name = Schema.god;
      this.tbGodina.Size = new System.Drawing.Size(104, 26);
      this.tbGodina.TabIndex = 2;
      this.tbGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // btnExit
      // 
      this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnExit.Location = new System.Drawing.Point(261, 177);
      this.btnExit.Name = Schema.btnExitName;
      this.btnExit.Size = new System.Drawing.Size(120, 30);
      this.btnExit.TabIndex = 4;
      this.btnExit.Text = Schema.btnOdustani;
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      // 
      // btnProc
      // 
      this.btnProc.Location = new System.Drawing.Point(53, 177);
      this.btnProc.Name = Schema.btnProcName;
      this.btnProc.Size = new System.Drawing.Size(120, 30);
      this.btnProc.TabIndex = 3;
      this.btnProc.Text = Schema.dohvRac;
      this.btnProc.Click += new System.EventHandler(this.btnProc_Click);
      // 
      // FinaUra
      // 
      this.ClientSize = new System.Drawing.Size(437, 236);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tbBroj);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.tbGodina);
      this.Controls.Add(this.btnProc);
      this.Controls.Add(this.btnExit);
      this.Font = new System.Drawing.Font(Util.FontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = Schema.preuzmiRac;
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    [STAThread]
    public static DialogResult Run()
    {
      // ShowDialog leaves a modal form undisposed, so the using block disposes it once it closes.
      using (FinaUra form = new FinaUra())
        return form.ShowDialog();
    }

    private void btnProc_Click(object sender, EventArgs e)
    {
      string odgovor = Preuzmi(tbBroj.Text, tbGodina.Text);
      if (odgovor != null)
        Javi.Poruka(odgovor);
      btnExit.Focus();
    }

    /// <summary>
    /// Fetches the invoice's document and saves it in the e-archive folder of its year under a
    /// name made from its number; answers the text to show: the file's path, or the exchange's
    /// error; null where the call fails.
    /// </summary>
    public string Preuzmi(string broj, string godina)
    {
      // The year text goes into the DatumRacuna element as entered, and the number text into
      // BrojRacuna; nothing here checks either box.
      XElement odgovor = WC.Posalji(eslog, Schema.PreuzmiRacun, new object[] {
        new XElement(eslog + Schema.BrojRacuna, broj),
        new XElement(eslog + Schema.DatumRacuna, godina) });
      if (odgovor == null)
        return null;
      string greska = WClient.Greska(odgovor);
      if (greska != Schema.OK)
        return greska;
      // The directory text from Udf.GetArhivaDir is joined to the file name by plain
      // concatenation, with no separator added here.
      string datoteka = Udf.GetArhivaDir(Schema.ura, godina) + Udf.ValidFilename(broj) + Schema.xml;
      // Only the first child element of Sadrzaj is saved, without added indentation; a missing
      // Sadrzaj or one with no child element throws instead of returning.
      new XDocument(odgovor.Element(eslog + Schema.Sadrzaj).Elements().First()).Save(datoteka, SaveOptions.DisableFormatting);
      return Schema.poruka + broj + Schema.spremljen + datoteka;
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
