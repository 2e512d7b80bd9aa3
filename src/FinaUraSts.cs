/*
 * Shows a modal dialog that asks the e-invoice web service to change the status of a received
 * invoice. The constructor fills the status list. Each change of selection stores the matching
 * short code in stsItem. The send button passes the typed invoice number and stsItem to
 * ChangeStatus. ChangeStatus builds the envelope in ForStatusPR, runs it through WC.FinaPotpis and
 * sends it, and the handler then shows the greska value from the reply.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Altetro
{
  public class FinaUraSts : System.Windows.Forms.Form
	{
		XNamespace soapenv = Util.SoapEnvelope;
		/// <summary>
		/// Here eslog is the incoming-invoice namespace, and tns qualifies the message header and
		/// the status elements.
		/// </summary>
		XNamespace eslog = Util.IncomingInvoice;
		XNamespace tns =Util.CommonTypes;

		XNamespace wsse =Util.WssSecext;
		XNamespace wsu = Util.WssUtility;

		/// <summary>
		/// The constructor overwrites this starting value when it selects index 1 and so raises
		/// cbStatus_SelectedIndexChanged.
		/// </summary>
		String stsItem = Schema.stsPocetni;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label3;
		private ProcesBtn btnProc;
		private ExitBtn btnExit;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbBrojRacuna;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.HelpProvider hlpProvider;
		private System.Windows.Forms.ComboBox cbStatus;

		WClient WC;
	
    public FinaUraSts() 
    {
      WC = new WClient(Schema.uraTrustPath);
      InitializeComponent();
      this.hlpProvider.HelpNamespace = User.WebHelp + Schema.Fina_Potvrda;
      this.hlpProvider.SetShowHelp(this, true);
			// InitializeComponent has already wired the handler. After the Schema.stsNula entry is
			// removed, setting index 1 leaves stsItem holding FinaUraList.StatusCode[1].
			cbStatus.Items.AddRange(FinaUraList.StatusCodeCro);
			cbStatus.Items.Remove(Schema.stsNula);
			cbStatus.SelectedIndex = 1;
    }

    protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

    private void InitializeComponent()
    {
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tbBrojRacuna = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.hlpProvider = new System.Windows.Forms.HelpProvider();
			this.cbStatus = new System.Windows.Forms.ComboBox();
			this.btnExit = new ExitBtn();
			this.btnProc = new ProcesBtn();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.label3.Font = new System.Drawing.Font(Util.FontName, 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = Schema.title;
			this.label3.Size = new System.Drawing.Size(436, 79);
			this.label3.TabIndex = 0;
			this.label3.Text = Schema.promjeniStatus;
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(44, 129);
			this.label5.Name = Schema.stsLbl;
			this.label5.Size = new System.Drawing.Size(120, 19);
			this.label5.TabIndex = 13;
			this.label5.Text = Schema.stsNovi;
			// 
			// tbBrojRacuna
			// 
			this.tbBrojRacuna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbBrojRacuna.Location = new System.Drawing.Point(265, 81);
			this.tbBrojRacuna.Name = Schema.brRac;
			this.tbBrojRacuna.Size = new System.Drawing.Size(119, 26);
			this.tbBrojRacuna.TabIndex = 12;
			this.tbBrojRacuna.Text = Schema.zero;
			this.tbBrojRacuna.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(44, 84);
			this.label4.Name = Schema.rac;
			this.label4.Size = new System.Drawing.Size(217, 19);
			this.label4.TabIndex = 11;
			this.label4.Text = Schema.primljeniRacLbl;
			// 
			// cbStatus
			// 
			this.cbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cbStatus.FormattingEnabled = true;
			this.cbStatus.Location = new System.Drawing.Point(218, 124);
			this.cbStatus.Name = Schema.cbStatus;
			this.cbStatus.Size = new System.Drawing.Size(165, 27);
			this.cbStatus.TabIndex = 14;
			this.cbStatus.SelectedIndexChanged += new System.EventHandler(this.cbStatus_SelectedIndexChanged);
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
			this.btnExit.Location = new System.Drawing.Point(261, 182);
			this.btnExit.Name = Schema.btnExitName;
			this.btnExit.Size = new System.Drawing.Size(120, 30);
			this.btnExit.TabIndex = 10;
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
			this.btnProc.Location = new System.Drawing.Point(53, 182);
			this.btnProc.Name = Schema.btnProcName;
			this.btnProc.Size = new System.Drawing.Size(120, 30);
			this.btnProc.TabIndex = 8;
			this.btnProc.Text = Schema.posalji;
			this.btnProc.Click += new System.EventHandler(this.btnProc_Click);
			// 
			// FinaUraSts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9f, 19f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(437, 241);
			this.Controls.Add(this.cbStatus);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tbBrojRacuna);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnProc);
			this.Controls.Add(this.label3);
			this.Font = new System.Drawing.Font(Util.FontName, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = Schema.statusRac;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Schema.promjeniStatus;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

    [STAThread]
    public static DialogResult Run()
    {
      using (FinaUraSts form = new FinaUraSts())
        return form.ShowDialog();
    }

		private void cbStatus_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selection can never stay at index 0. Moving it to 1 raises this handler once
			// more with index 1, which ends the recursion, and that combo index is then used
			// directly as the position in StatusCode.
			if (cbStatus.SelectedIndex == 0)
				cbStatus.SelectedIndex = 1;
			stsItem = FinaUraList.StatusCode[cbStatus.SelectedIndex];
		}

		private void btnProc_Click(object sender, System.EventArgs e)
		{
			// Where the call fails nothing is shown; a reply lacking any of these elements (a SOAP
			// fault) is shown as its own text. Only a greska value equal to OK counts as success;
			// any other text is shown as the error.
			XDocument xdoc = ChangeStatus(tbBrojRacuna.Text, stsItem);
			if (xdoc == null)
				return;
			string retVal = xdoc.Root.Element(soapenv + Schema.Body)?.Element(eslog + Schema.PoslovniProcesOdgovor)?.Element(tns + Schema.ZaglavljeOdgovora)?.Element(tns + Schema.greska)?.Value ?? xdoc.Root.Value;
			if (retVal == Schema.OK)
				Javi.Poruka(Schema.poruka + tbBrojRacuna.Text
					+ Schema.promjenjenStatus + stsItem);
      else
				Javi.Poruka(retVal);

			btnExit.Focus();
		}

    /// <summary>
    /// Uses only its arguments and WC, never the controls. The signed request goes out with
    /// WClient.PoslovniProcesAction, and the reply document, or null, comes straight back.
    /// </summary>
    public XDocument ChangeStatus(string BrojRacuna,string stsItem)
    {
      return WC.SendSoapMessage(WC.FinaPotpis(ForStatusPR(BrojRacuna, stsItem)), WClient.PoslovniProcesAction);
    }

		/// <summary>
		/// The header carries the certificate as a base64 X.509 token and a UTC timestamp that
		/// expires five minutes after creation. The body holds a fresh GUID as message id,
		/// Schema.OIB followed by User.Oib as sender, a fixed recipient, then the invoice number
		/// and status code, so every call yields a different document.
		/// </summary>
		private XDocument ForStatusPR(string BrojRacuna, string stsItem)
    {

      return new XDocument(
        new XDeclaration(Schema.xmlVer, Schema.utf, Schema.no), new object[2] {
        new XComment(Schema.XmlSoapVer11),
       new XElement( soapenv + Schema.Envelope, new object[5]{
        new XAttribute( XNamespace.Xmlns + Schema.soapenv, soapenv),								
	        new XAttribute( XNamespace.Xmlns + Schema.eslog,   eslog),						
	        new XAttribute( XNamespace.Xmlns + Schema.tns,     tns),							

				  new XElement( soapenv + Schema.Header,
				    new XElement(wsse+Schema.Security, new object[3]
            {
				    new XAttribute(XNamespace.Xmlns+Schema.wsse, wsse),
				    new XElement(wsse+Schema.BinarySecurityToken, new object[]
              {
				      new XAttribute(XNamespace.Xmlns+Schema.tns, tns),
				      new XAttribute(Schema.EncodingType,Util.Base64Binary),
				      new XAttribute(Schema.ValueType, Util.X509v3),
				      new XAttribute(wsu+Schema.Id, Schema.X509),
				      Convert.ToBase64String(WC.Certifikat.RawData)
				    }),
              new XElement(wsu+ Schema.Timestamp,
                  new XAttribute(XNamespace.Xmlns+Schema.wsu, wsu),
                  new XAttribute(Schema.Id, Schema.tsId),
                  new XElement(wsu+Schema.Created,DateTime.UtcNow.ToString(Schema.dt)),
                  new XElement(wsu+Schema.Expires,DateTime.UtcNow.AddMinutes(5.0).ToString(Schema.dt))
                  )
                }
                )
              ),
              new XElement( soapenv + Schema.Body, new object[3]{
                new XAttribute( XNamespace.Xmlns + 
                  Schema.wsu,   wsu),								
	                new XAttribute( wsu+Schema.Id,"body"),								

                new XElement( eslog + Schema.PoslovniProces,new object[2]{
                  new XElement( tns + Schema.Zaglavlje, new object[3]{
                    new XElement(tns + Schema.IdPoruke, Guid.NewGuid().ToString()),
                    new XElement(tns + Schema.PosiljateljPorukeIdentifikator, 
                                 Schema.OIB + User.Oib),
                    new XElement(tns + Schema.PrimateljPorukeIdentifikator, 
                                 Schema.primatelj)                      
                  }
                  ),
                    new XElement(eslog + Schema.Sadrzaj, new XElement(eslog + Schema.PromijeniStatusRacuna, new object[2]{
                        new XElement(eslog + Schema.BrojRacuna, BrojRacuna),
                        new XElement(tns+Schema.Status, new XElement(tns+Schema.KratkaOznaka, stsItem))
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

    /// <summary>
    /// btnExit also carries DialogResult.Cancel, so Run returns Cancel when the form closes this
    /// way.
    /// </summary>
    private void btnExit_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
