using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Altetro
{
	/// <summary>The dialogs' button that starts their work.</summary>
	public class ProcesBtn : Button
	{
		public int ButtonColor { get; set; }
		public int ButtonSize { get; set; }
	}

	/// <summary>The dialogs' button that closes them.</summary>
	public class ExitBtn : ProcesBtn
	{
	}

	/// <summary>A date box: Text shows Value as dd.MM.yyyy, and Value reads Text back.</summary>
	public class DateEdit : TextBox
	{
		public int Flags { get; set; }
		public DateTime RangeMin { get; set; }
		public DateTime RangeMax { get; set; }

		public DateTime Value
		{
			get
			{
				DateTime datum;
				return DateTime.TryParseExact(Text, Schema.datumPrikaz, CultureInfo.InvariantCulture, DateTimeStyles.None, out datum) ? datum : DateTime.Today;
			}
			set { Text = value.ToString(Schema.datumPrikaz, CultureInfo.InvariantCulture); }
		}

		public int Day
		{
			get { return Value.Day; }
			set { Value = Value.AddDays(value - Value.Day); }
		}

		public int Month
		{
			get { return Value.Month; }
			set { Value = Value.AddMonths(value - Value.Month); }
		}

		public int Year
		{
			get { return Value.Year; }
			set { Value = Value.AddYears(value - Value.Year); }
		}
	}

	/// <summary>
	/// A grid that lists a DataView, which its form fills: ColArray names the columns to show, in
	/// their order, with the table's captions as headers; AdjustWidth 0 sizes the columns to their
	/// content. The user adds no rows here.
	/// </summary>
	public class myGridView : DataGridView
	{
		public myGridView()
		{
			AllowUserToAddRows = false;
		}

		public int AdjustWidth { get; set; }
		public string[] ColArray { get; set; }

		/// <summary>
		/// Mono's grid adds a row a second time when the view ends the edit of a row added with
		/// AddNew; a refresh builds the rows again from the view.
		/// </summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			base.OnDataSourceChanged(e);
			DataView view = DataSource as DataView;
			if (view != null)
				view.ListChanged += (s, a) => { if (Rows.Count > view.Count) ((CurrencyManager)BindingContext[view]).Refresh(); };
		}

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			DataView view = DataSource as DataView;
			if (ColArray == null || view == null)
				return;
			foreach (DataGridViewColumn column in Columns)
			{
				int i = Array.IndexOf(ColArray, column.DataPropertyName);
				column.Visible = i >= 0;
				if (i < 0)
					continue;
				column.DisplayIndex = i;
				column.HeaderText = view.Table.Columns[column.DataPropertyName].Caption;
			}
			if (AdjustWidth == 0)
				AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
		}
	}
}
