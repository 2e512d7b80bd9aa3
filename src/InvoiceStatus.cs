/*
 * Shows a modal dialog that asks the web service for the recorded status of an outgoing invoice.
 * The user enters an invoice number and a year, which the constructor fills in with the current
 * one. The send button builds the request in ForStatus from the two text boxes, signs it with
 * WC.FinaPotpis and sends it with EvidentirajAction. On an OK reply it shows the returned number
 * and status, and otherwise it shows the error text.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Altetro
{
  public class InvoiceStatus : System.Windows.Forms.Form
  {    
    XNamespace soapenv = Util.SoapEnvelope;
    /// <summary>
    /// Each pair eslog/ins, tns/agg and wsu/wsuBody points to the same namespace. Elements built
    /// with either name of a pair are therefore the same, and the reply lookups can use either one.
    /// </summary>
    XNamespace eslog = Util.OutgoingInvoice;
    XNamespace tns =Util.CommonTypes;
    XNamespace ins = Util.OutgoingInvoice;
		XNamespace agg = Util.CommonTypes;

		XNamespace wsse =Util.WssSecext;
		XNamespace wsu = Util.WssUtility;
		XNamespace wsuBody = Util.WssUtility;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private ProcesBtn btnProc;
		private ExitBtn btnExit;
		private System.Windows.Forms.TextBox tbBrojRacuna;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbGodina;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.HelpProvider hlpProvider;

    WClient WC;
    
    
    public InvoiceStatus() 
    {
      WC = new WClient(Schema.stsTrustPath);
      InitializeComponent();
      this.hlpProvider.HelpNamespace = User.WebHelp + Schema.Potvrda_racuna;
      this.hlpProvider.SetShowHelp(this, true);
      // The year typed here, not a full date, is sent as DatumRacuna, and it replaces the
      // Schema.zero text set by InitializeComponent.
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
			this.tbGodina = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbBrojRacuna = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.hlpProvider = new System.Windows.Forms.HelpProvider();
			this.btnExit = new ExitBtn();
			this.btnProc = new ProcesBtn();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.label1.Font = new System.Drawing.Font(Util.FontName, 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = Schema.title;
			this.label1.Size = new System.Drawing.Size(436, 79);
			this.label1.TabIndex = 0;
			this.label1.Text = Schema.statusIzlaznog;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbGodina
			// 
			this.tbGodina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.tbGodina.BackColor = System.Drawing.SystemColors.HighlightText;
			this.tbGodina.Location = new System.Drawing.Point(276, 121);
			this.tbGodina.Name = Schema.god;
			this.tbGodina.Size = new System.Drawing.Size(104, 26);
			this.tbGodina.TabIndex = 4;
			this.tbGodina.TabStop = false;
			this.tbGodina.Text = Schema.zero;
			this.tbGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(48, 124);
			this.label5.Name = Schema.stsLbl;
			this.label5.Size = new System.Drawing.Size(93, 19);
			this.label5.TabIndex = 3;
			this.label5.Text = Schema.godLbl;
			// 
			// tbBrojRacuna
			// 
			this.tbBrojRacuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbBrojRacuna.Location = new System.Drawing.Point(187, 81);
			this.tbBrojRacuna.Name = Schema.brRac;
			this.tbBrojRacuna.Size = new System.Drawing.Size(193, 26);
			this.tbBrojRacuna.TabIndex = 2;
			this.tbBrojRacuna.Text = Schema.pocetniBroj;
			this.tbBrojRacuna.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbBrojRacuna.Enter += new System.EventHandler(this.tbBrojRacuna_Enter);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(48, 84);
			this.label2.Name = Schema.rac;
			this.label2.Size = new System.Drawing.Size(83, 19);
			this.label2.TabIndex = 1;
			this.label2.Text = Schema.brRacLbl;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.BackColor = System.Drawing.Color.Transparent;
			this.btnExit.ButtonColor = 1;
			this.btnExit.ButtonSize = 0;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Font = new System.Drawing.Font(Util.FontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.btnExit.ForeColor = System.Drawing.Color.Black;
			this.btnExit.Location = new System.Drawing.Point(261, 177);
			this.btnExit.Name = Schema.btnExitName;
			this.btnExit.Size = new System.Drawing.Size(120, 30);
			this.btnExit.TabIndex = 6;
			this.btnExit.Text = Schema.btnOdustani;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnProc
			// 
			this.btnProc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnProc.BackColor = System.Drawing.Color.Transparent;
			this.btnProc.ButtonColor = 1;
			this.btnProc.ButtonSize = 0;
			this.btnProc.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnProc.Font = new System.Drawing.Font(Util.FontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.btnProc.ForeColor = System.Drawing.Color.Black;
			this.btnProc.Location = new System.Drawing.Point(53, 177);
			this.btnProc.Name = Schema.btnProcName;
			this.btnProc.Size = new System.Drawing.Size(120, 30);
			this.btnProc.TabIndex = 5;
			this.btnProc.Text = Schema.dohvRac;
			this.btnProc.Click += new System.EventHandler(this.btnProc_Click);
			// 
			// InvoiceStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9f, 19f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(437, 236);
			this.Controls.Add(this.tbGodina);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tbBrojRacuna);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnProc);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font(Util.FontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = Schema.Status;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Schema.statusRacuna;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

    [STAThread]
    public static DialogResult Run()
    {
      using (InvoiceStatus form = new InvoiceStatus())
        return form.ShowDialog();
    }

    private void tbBrojRacuna_Enter(object sender, EventArgs e)
    {
      // The number box is where a missing certificate ends the dialog, because ForStatus reads
      // WC.Certifikat.RawData. When a certificate is present, the first three characters of the
      // prefilled text are selected so typing replaces them.
      if (WC.Certifikat == null)
        this.Close();
      this.tbBrojRacuna.SelectionStart = 0;
      this.tbBrojRacuna.SelectionLength = 3;
    }

    private void btnProc_Click(object sender, EventArgs e)
    {
      // The wait cursor stays until the reply has been shown, and focus moves to the exit button
      // before the call.
      Cursor.Current = Cursors.WaitCursor;
      btnExit.Focus();

      XDocument reply = WC.SendSoapMessage(WC.FinaPotpis(ForStatus()), WClient.EvidentirajAction);
      if (reply == null)
        return;

      // A reply of a different shape (a SOAP fault) is shown as its own text.
      XElement response = reply.Root.Element(soapenv + Schema.Body)?.Element(ins + Schema.EvidentirajPoslovniProcesOdgovor);
      // Only an exact match with Schema.OK counts as success.
      string error = response?.Element(agg + Schema.ZaglavljeOdgovora)?.Element(agg + Schema.greska)?.Value ?? reply.Root.Value;
      if (error == Schema.OK)
      {
        // Unlike the error lookup, this chain is not null-conditional. An OK reply is expected to
        // hold ArhivskaKnjizica with PromjenaStatusaRacuna and its BrojRacunaOdg and
        // PreuzetiStatus children.
        XElement element = response.Element(ins + Schema.ArhivskaKnjizica).Element(agg + Schema.PromjenaStatusaRacuna);
        string number = element.Element(agg + Schema.BrojRacunaOdg).Value;
        string status = element.Element(agg + Schema.PreuzetiStatus).Value;
        Javi.Poruka(Schema.poruka + this.tbBrojRacuna.Text + Schema.ima + number 
					+ Schema.iStatus + status);
      }
      else
        Javi.Poruka(error);
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Reads tbBrojRacuna and tbGodina at call time and makes a new GUID and a five-minute UTC
    /// timestamp on each call. The body's wsu prefix and "body" Id come from wsuBody, and the
    /// header element is ZaglavljeZahtjeva with PosiljateljIdentifikator.
    /// </summary>
    private XDocument ForStatus()
    {
      return new XDocument(
        new XDeclaration(Schema.xmlVer, Schema.utf, Schema.no), new object[2] {
        new XComment(Schema.XmlSoapVer11),
         new XElement( soapenv + Schema.Envelope, new object[5]
          {
          new XAttribute( XNamespace.Xmlns + Schema.soapenv, soapenv),								
	        new XAttribute( XNamespace.Xmlns + Schema.eslog,   eslog),						
	        new XAttribute( XNamespace.Xmlns + Schema.tns,     tns),							
          new XElement( soapenv + Schema.Header,
            new XElement(wsse + Schema.Security, new object[3]
            {
              new XAttribute(XNamespace.Xmlns + Schema.wsse, wsse),
              new XElement(wsse + Schema.BinarySecurityToken, new object[]
              {
                new XAttribute(XNamespace.Xmlns + Schema.tns, tns),
                new XAttribute(Schema.EncodingType,Util.Base64Binary),
                new XAttribute(Schema.ValueType, Util.X509v3),
                new XAttribute(wsu + Schema.Id, Schema.X509),
                Convert.ToBase64String(WC.Certifikat.RawData)
              }),
              new XElement(wsu + Schema.Timestamp, new XAttribute(XNamespace.Xmlns + Schema.wsu, wsu),
                new XAttribute(Schema.Id, Schema.tsId),
                new XElement(wsu + Schema.Created, DateTime.UtcNow.ToString(Schema.dt)),
                new XElement(wsu + Schema.Expires,DateTime.UtcNow.AddMinutes(5.0).ToString(Schema.dt))
                )
            })
              ),
                  new XElement( soapenv + Schema.Body, new object[3] {
                  new XAttribute( XNamespace.Xmlns + 
                    Schema.wsuBody,   wsuBody),								
	                  new XAttribute( wsuBody+Schema.Id,"body"),								
                new XElement( eslog+ Schema.EvidentirajPoslovniProces, new object[]{
                    new XElement( agg + Schema.ZaglavljeZahtjeva, new object[]{
                    new XElement(agg + Schema.IdPoruke, Guid.NewGuid().ToString()),
                    new XElement(agg + Schema.PosiljateljIdentifikator, 
                                 Schema.OIB + User.Oib),
                    new XElement(agg + Schema.PrimateljPorukeIdentifikator, 
                                 Schema.primatelj)                      
                  }
                  ),                    
                    new XElement(eslog + Schema.Sadrzaj, new XElement(ins + Schema.ArhivskaKnjizica, new object[2]{
                        new XElement(eslog + Schema.BrRacuna, this.tbBrojRacuna.Text),
                        new XElement(eslog + Schema.DatumRacuna, this.tbGodina.Text)
                  }
                  )
                  )
                  }
                  )
              }
              )
              }
            )
          }
          );
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
