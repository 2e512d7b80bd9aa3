/*
 * A Windows Forms dialog that lists invoices fetched from a SOAP web service for a chosen date
 * range. The constructor creates the service client, the invoice table and its view, then sets
 * default dates and filters. When focus leaves the filter panel, a request is built with a
 * certificate token, a timestamp and the date period, signed by the client and sent. A successful
 * reply refills the table, and the grid shows it through a view. The status combo box only changes
 * that view's row filter and never calls the service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Altetro 
{
  public class FinaIfaList : Form
  {
    private readonly System.ComponentModel.IContainer components = null;
    protected Label Naslov;
    protected ExitBtn Odustat;
    protected DateEdit OdDana;
    protected DateEdit DoDana;
    private ComboBox OdaberiPeriod;
    private Label label1;
    private myGridView DataList;
    protected ComboBox Status;
    private Label label2;
    private HelpProvider helpProvider1;
    protected DataTable TList;
    protected DataView List;
    private WClient Klijent;
    private Panel panel1;

    protected readonly XNamespace soapenv = Util.SoapEnvelope;
    private readonly XNamespace tns = Util.OutgoingInvoice;
    protected readonly XNamespace v01 = Util.CommonTypes;
    private readonly XNamespace wsse = Util.WssSecext;
    private readonly XNamespace wsu = Util.WssUtility;

    /// <summary>
    /// Parallel to StatusCodeCro by index: a row stores the index of its code here, and the combo
    /// box index selects the same number. StatusCodeCro has one extra last entry, and selecting it
    /// removes the filter.
    /// </summary>
    public static string[] StatusCode = new string[] { Schema.stsPocetni, Schema.stsPreuzet, Schema.stsPrihvacen, Schema.stsOdbijen, Schema.stsPlacen, Schema.stsStorniran };
    public static string[] StatusCodeCro = new string[] { Schema.croPoslan, Schema.croPreuzet, Schema.croPrihvacen, Schema.croOdbijen, Schema.croPlacen, Schema.croStorniran, Schema.stsNula };

    #region Konstruktor, destruktor

		public FinaIfaList() : this(Schema.stsTrustPath)
    {
    }

    /// <summary>
    /// WebServiceProd is the service's path under the exchange's base address; FinaUraList
    /// passes the incoming-invoice service.
    /// </summary>
    protected FinaIfaList(string WebServiceProd)
    {
      Klijent = new WClient(WebServiceProd);

      InitializeTable();
      InitializeComponent();

			helpProvider1.HelpNamespace = User.WebHelp + "financ/component_19.htm";
      helpProvider1.SetShowHelp(this, true);

      Text = Naslov.Text;

      Status.Items.AddRange(StatusCodeCro);
      // Index 6, StatusCode.Length, picks the extra last entry, so Status_SelectedIndexChanged
      // starts with no row filter.
      Status.SelectedIndex = StatusCode.Length;

      // DoDana must be set first because setting the period index fires its handler, which counts
      // back from DoDana. With index 1, OdDana becomes today minus 40 days.
      DoDana.Value = DateTime.Now;
      OdaberiPeriod.SelectedIndex = 1;

  		DataList.DataSource = List;
      DataList.ColArray  = new string[] { Schema.colDatum, Schema.colBroj, Schema.colOib, Schema.colId, Schema.colIznos, Schema.colStatus };
    }

		protected override void Dispose( bool disposing ) {
      if( disposing && (components != null) ) {
                components.Dispose();
      }
      base.Dispose( disposing );
    }
		#endregion

    private void InitializeComponent()
    {
      DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
      this.Naslov = new Label();
      this.OdaberiPeriod = new ComboBox();
      this.label1 = new Label();
      this.Status = new ComboBox();
      this.label2 = new Label();
      this.helpProvider1 = new HelpProvider();
      this.DoDana = new DateEdit();
      this.OdDana = new DateEdit();
      this.Odustat = new ExitBtn();
      this.DataList = new myGridView();
      this.panel1 = new Panel();
      ((System.ComponentModel.ISupportInitialize)(this.DataList)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // Naslov
      // 
      this.Naslov.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.Naslov.Font = new Font("", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      this.Naslov.Location = new Point(0, 0);
      this.Naslov.Margin = new Padding(4, 0, 4, 0);
      this.Naslov.Name = "";
      this.Naslov.Size = new Size(761, 58);
      this.Naslov.TabIndex = 0;
      this.Naslov.Text = "";
      this.Naslov.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // OdaberiPeriod
      // 
      this.OdaberiPeriod.FormattingEnabled = true;
      this.OdaberiPeriod.Items.AddRange(new object[] { "", "", "" });
      this.OdaberiPeriod.Location = new Point(53, 59);
      this.OdaberiPeriod.Name = "";
      this.OdaberiPeriod.Size = new Size(140, 27);
      this.OdaberiPeriod.TabIndex = 1;
      this.OdaberiPeriod.SelectedIndexChanged += new EventHandler(this.OdaberiPeriod_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(211, 63);
      this.label1.Name = "";
      this.label1.Size = new Size(176, 19);
      this.label1.TabIndex = 2;
      this.label1.Text = "";
      // 
      // Status
      // 
      this.Status.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.Status.FormattingEnabled = true;
      this.Status.Location = new Point(591, 59);
      this.Status.Name = "";
      this.Status.Size = new Size(151, 27);
      this.Status.TabIndex = 3;
      this.Status.SelectedIndexChanged += new EventHandler(this.Status_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.label2.Location = new Point(501, 59);
      this.label2.Name = "";
      this.label2.Size = new Size(97, 26);
      this.label2.TabIndex = 2;
      this.label2.Text = "";
      this.label2.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // DoDana
      // 
      this.DoDana.Day = 1;
      this.DoDana.Flags = 0;
      this.DoDana.Location = new Point(391, 60);
      this.DoDana.Month = 1;
      this.DoDana.Name = "";
      this.DoDana.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.DoDana.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.DoDana.Size = new Size(100, 26);
      this.DoDana.TabIndex = 4;
      this.DoDana.TabStop = false;
      this.DoDana.Text = "";
      this.DoDana.TextAlign = HorizontalAlignment.Center;
      this.DoDana.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.DoDana.Year = 2000;
      // 
      // OdDana
      // 
      this.OdDana.Day = 1;
      this.OdDana.Flags = 0;
      this.OdDana.Location = new Point(243, 60);
      this.OdDana.Month = 1;
      this.OdDana.Name = "";
      this.OdDana.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
      this.OdDana.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.OdDana.Size = new Size(100, 26);
      this.OdDana.TabIndex = 3;
      this.OdDana.TabStop = false;
      this.OdDana.Text = "";
      this.OdDana.TextAlign = HorizontalAlignment.Center;
      this.OdDana.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.OdDana.Year = 2000;
      // 
      // Odustat
      // 
      this.Odustat.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.Odustat.BackColor = Color.Transparent;
      this.Odustat.ButtonColor = 1;
      this.Odustat.ButtonSize = 0;
      this.Odustat.DialogResult = DialogResult.Cancel;
      this.Odustat.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.Odustat.ForeColor = Color.Black;
      this.Odustat.Location = new Point(507, 466);
      this.Odustat.Name = "";
      this.Odustat.Size = new Size(120, 30);
      this.Odustat.TabIndex = 4;
      this.Odustat.Text = "";
      this.Odustat.Click += new EventHandler(this.Odustat_Click);
      // 
      // DataList
      // 
      this.DataList.AdjustWidth = 0;
      this.DataList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
      this.DataList.BackgroundColor = SystemColors.ControlLight;
      this.DataList.ColArray = null;
      headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      headerStyle.BackColor = Color.Khaki;
      headerStyle.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      headerStyle.ForeColor = SystemColors.WindowText;
      headerStyle.SelectionBackColor = SystemColors.Highlight;
      headerStyle.SelectionForeColor = SystemColors.HighlightText;
      headerStyle.WrapMode = DataGridViewTriState.True;
      this.DataList.ColumnHeadersDefaultCellStyle = headerStyle;
      this.DataList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      cellStyle.BackColor = SystemColors.Window;
      cellStyle.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      cellStyle.ForeColor = SystemColors.ControlText;
      cellStyle.SelectionBackColor = Color.LightSkyBlue;
      cellStyle.SelectionForeColor = Color.Black;
      cellStyle.WrapMode = DataGridViewTriState.False;
      this.DataList.DefaultCellStyle = cellStyle;
      this.DataList.EditMode = DataGridViewEditMode.EditOnEnter;
      this.DataList.EnableHeadersVisualStyles = false;
      this.DataList.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.DataList.Location = new Point(1, 107);
      this.DataList.Name = "";
      this.DataList.ReadOnly = true;
      this.DataList.RowHeadersVisible = false;
      this.DataList.RowHeadersWidth = 25;
      this.DataList.RowTemplate.Height = 24;
      this.DataList.Size = new Size(760, 336);
      this.DataList.TabIndex = 1;
      this.DataList.TabStop = false;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.OdDana);
      this.panel1.Controls.Add(this.Status);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.OdaberiPeriod);
      this.panel1.Controls.Add(this.DoDana);
      this.panel1.Controls.Add(this.Naslov);
      this.panel1.Location = new Point(0, 0);
      this.panel1.Name = "";
      this.panel1.Size = new Size(760, 106);
      this.panel1.TabIndex = 0;
      this.panel1.Leave += new EventHandler(this.panel1_Leave);
      // 
      // FinaIfaList
      // 
      this.AutoScaleDimensions = new SizeF(9F, 19F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(763, 520);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.Odustat);
      this.Controls.Add(this.DataList);
      this.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.Margin = new Padding(4);
      this.Name = "";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "";
      ((System.ComponentModel.ISupportInitialize)(this.DataList)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Shows the form modally and disposes it once the dialog returns.
    /// </summary>
    [STAThread]
    public static DialogResult Run()
    {
      using (FinaIfaList forma = new FinaIfaList())
        return forma.ShowDialog();
    }

    /// <summary>
    /// Column definitions come from Schema and are added by Data.AddTableColumns. The grid reads
    /// rows through the List view, which the status filter narrows.
    /// </summary>
    private void InitializeTable()
    {
      TList = new DataTable();
      string[] stupci = new string[] { Schema.defDatum, Schema.defBroj, Schema.defOib, Schema.defId, Schema.defIznos, Schema.defStatus };
      Data.AddTableColumns(TList, stupci);
      List = new DataView(TList);
      List.Sort = "";
    }

    private void panel1_Leave(object sender, EventArgs e)
    {
      // Leaving the panel to press the exit button sends no request.
      if (Odustat.Focused)
        return;

      XDocument zahtjev = NapraviZahtjev();
      XDocument potpisaniZahtjev = Klijent.FinaPotpis(zahtjev);
      // If the reply or any expected element is null, the chain yields null and the handler
      // returns without touching the table.
      XElement odgovor = Klijent.SendSoapMessage(potpisaniZahtjev, Schema.PopisAction)
        ?.Element(soapenv + Schema.Envelope)
        ?.Element(soapenv + Schema.Body)
        ?.Element(tns + Schema.PopisRacunaOdgovor);
      if (odgovor == null)
        return;

      XElement greska = odgovor.Element(v01 + Schema.Greska);
      // A reported error is shown to the user, and the rows already in the table are kept.
      if (greska != null)
      {
        Javi.Poruka(greska.Element(v01 + Schema.greska).Value);
        return;
      }

      PopuniTablicu(odgovor);
    }

    private XDocument NapraviZahtjev()
    {
      // The header carries the client certificate's raw bytes in Base64 and a timestamp that
      // expires five minutes after creation, in UTC.
      XElement zaglavlje = new XElement(soapenv + Schema.Header,
        new XElement(wsse + Schema.Security,
          new XAttribute(XNamespace.Xmlns + Schema.wsse, wsse),
          new XElement(wsse + Schema.BinarySecurityToken,
            new XAttribute(XNamespace.Xmlns + Schema.v01, v01),
            new XAttribute(Schema.EncodingType, Util.Base64Binary),
            new XAttribute(Schema.ValueType, Util.X509v3),
            new XAttribute(wsu + Schema.Id, Schema.X509),
            Convert.ToBase64String(Klijent.Certifikat.RawData)),
          new XElement(wsu + Schema.Timestamp,
            new XAttribute(XNamespace.Xmlns + Schema.wsu, wsu),
            new XAttribute(Schema.Id, Schema.tsId),
            new XElement(wsu + Schema.Created, DateTime.UtcNow.ToString(Schema.dt)),
            new XElement(wsu + Schema.Expires, DateTime.UtcNow.AddMinutes(5.0).ToString(Schema.dt)))));

      // The wsu Id attributes on the body and timestamp let the signing step refer to those parts.
      // Each request gets a new GUID as its message id.
      XElement tijelo = new XElement(soapenv + Schema.Body,
        new XAttribute(XNamespace.Xmlns + Schema.wsu, wsu),
        new XAttribute(wsu + Schema.Id, Schema.body),
        new XElement(tns + Schema.PopisRacuna,
          new XElement(v01 + Schema.ZaglavljeZahtjeva,
            new XElement(v01 + Schema.IdPoruke, Guid.NewGuid().ToString()),
            new XElement(v01 + Schema.PosiljateljIdentifikator, Schema.OIB + User.Oib),
            new XElement(v01 + Schema.PrimateljPorukeIdentifikator, Schema.primatelj)),
          new XElement(tns + Schema.Sadrzaj,
            new XElement(tns + Schema.Upit,
              new XElement(v01 + Schema.Filter,
                new XElement(v01 + Schema.Period,
                  new XElement(v01 + Schema.DatumOd, OdDana.Value.ToString(Schema.datum)),
                  new XElement(v01 + Schema.DatumDo, DoDana.Value.ToString(Schema.datum))))))));

      return new XDocument(
        new XDeclaration(Schema.xmlVer, Schema.utf, Schema.no),
        new XComment(Schema.XmlSoapVer11),
        new XElement(soapenv + Schema.Envelope,
          new XAttribute(XNamespace.Xmlns + Schema.soapenv, soapenv),
          new XAttribute(XNamespace.Xmlns + Schema.tns, tns),
          new XAttribute(XNamespace.Xmlns + Schema.v01, v01),
          zaglavlje,
          tijelo));
    }

    private void PopuniTablicu(XElement odgovor)
    {
      // When the reply has no Racuni element, the method returns before TList.Clear, so the
      // previous rows stay visible.
      IEnumerable<XElement> racuni = odgovor.Element(tns + Schema.Racuni)?.Elements(tns + Schema.Racun);
      if (racuni == null)
        return;

      TList.Clear();
      foreach (XElement racun in racuni)
      {
        if (racun.Element(tns + Schema.BrojRacuna) == null)
        {
          // An entry without an invoice number is reported by its element name and skipped.
          Javi.Poruka(racun.Name.ToString());
          continue;
        }

        // The row is added through the view, and EndEdit commits it to TList.
        DataRowView red = List.AddNew();
        red.BeginEdit();
        red[Schema.colDatum] = Convert.ToDateTime(racun.Element(tns + Schema.DatumRacuna).Value);
        string broj = racun.Element(tns + Schema.BrojRacuna).Value;
        int pozicija = broj.IndexOf(Schema.sep);
        // Only the text before the first Schema.sep separator is kept as the invoice number.
        red[Schema.colBroj] = broj.Substring(0, pozicija);
        red[Schema.colOib] = racun.Element(tns + Schema.OibPartnera).Value;
        red[Schema.colId] = racun.Element(tns + Schema.IdRacuna).Value;
        // The service sends the amount in hundredths, so 12345 becomes 123.45.
        red[Schema.colIznos] = Convert.ToDouble(racun.Element(tns + Schema.Iznos).Value) / 100.0;
        string status = racun.Element(v01 + Schema.Status).Element(v01 + Schema.KratkaOznaka).Value;
        // A status code missing from StatusCode is stored as -1, so no single status filter shows
        // that row.
        red[Schema.colStatus] = Array.IndexOf(StatusCode, status);
        red.EndEdit();
      }
    }

    private void OdaberiPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (OdaberiPeriod.SelectedIndex)
      {
        case 0:
          // Each case counts back from the current DoDana. Changing DoDana later does not move
          // OdDana until the period is chosen again.
          OdDana.Value = DoDana.Value.AddDays(-7.0);
          break;
        case 1:
          OdDana.Value = DoDana.Value.AddDays(-40.0);
          break;
        case 2:
          // Sets the start through its text by joining Schema.prviDan with DoDana's year.
          OdDana.Text = Schema.prviDan + DoDana.Value.Year.ToString();
          break;
      }
    }

    private void Status_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (Status.SelectedIndex == StatusCode.Length)
      {
        List.RowFilter = "";
        return;
      }
      // Compares colStatus with the selected index, the same index PopuniTablicu stored for each
      // row.
      List.RowFilter = Schema.filterStatus + Status.SelectedIndex.ToString() + "";
    }

    private void Odustat_Click(object sender, EventArgs e)
    {
      Close();
    }
	}
}
