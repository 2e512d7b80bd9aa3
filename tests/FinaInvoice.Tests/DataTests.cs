/*
 * Tests how DataTable columns are built from tab-separated field definitions, and how four JOPPD
 * code tables load and save against a live Firebird database reached through BaseDAL.Connection.
 * The database tests write rows under random keys and remove them again. Each read-back goes
 * through a separate connection, so it sees only what the adapter actually stored.
 */
using System;
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Altetro.Tests
{
	/// <summary>Table columns from field definitions and the JOPPD code tables in Firebird.</summary>
	public class DataTests
	{
		[Fact]
		public void AddTableColumnsReadsDomainsTypesDefaultsCaptionsAndExpressions()
		{
			DataTable table = new DataTable();
			table.Columns.Add("POSTOJI");
			Data.AddTableColumns(table, new[] {
				"DAT_RADA\tDAT_RADA", "KOM\tID\tKomada", "SIF\tvarchar(4)\tŠifra", "OZN\tChar(1)", "VRSTA\tchar(3) DEFAULT abc", "ARH\tARHIVA",
				"UPISAO\tCHAR", "CIJENA\tdouble", "UKUPNO\tDOUBLE\tUkupno\t\tCIJENA * KOM", "GRAD\tGRAD", "TIP\tCLASS_TYPE" });
			// POSTOJI was added before the call and stays first, so Skip(1) lines c up with the
			// definitions: c[0] is DAT_RADA, c[9] GRAD and c[10] TIP.
			DataColumn[] c = table.Columns.Cast<DataColumn>().Skip(1).ToArray();
			Assert.Equal(typeof(DateTime), c[0].DataType);
			Assert.Equal("Dat_rada", c[0].Caption);
			Assert.Equal(typeof(int), c[1].DataType);
			Assert.Equal("Komada", c[1].Caption);
			Assert.Equal(new object[] { 4, "Šifra", 1 }, new object[] { c[2].MaxLength, c[2].Caption, c[3].MaxLength });
			Assert.Equal("abc", c[4].DefaultValue);
			Assert.Equal(10, c[5].MaxLength);
			Assert.Equal(User.Op, c[6].DefaultValue);
			Assert.Equal(new object[] { 25, "TEXT" }, new object[] { c[9].MaxLength, c[10].DefaultValue });
			// Values go in column order: POSTOJI, DAT_RADA, KOM 3, SIF, OZN, VRSTA null, ARH null,
			// UPISAO, CIJENA 2.5. A null keeps the column's default, so VRSTA reads abc, and
			// UKUPNO computes 2.5 * 3 = 7.5.
			DataRow row = table.Rows.Add(null, DateTime.Today, 3, "AB", "X", null, null, "A", 2.5);
			Assert.Equal("abc", row["VRSTA"]);
			Assert.Equal(7.5, row["UKUPNO"]);
			// SIF has MaxLength 4, so a five-character value is refused.
			Assert.Throws<ArgumentException>(() => row["SIF"] = "ABCDE");
		}

		static DataTable Read(string sql)
		{
			using (FbConnection connection = new FbConnection(BaseDAL.Connection.ConnectionString))
			{
				DataTable table = new DataTable();
				new FbDataAdapter(sql, connection).Fill(table);
				return table;
			}
		}

		/// <summary>Adds, changes and deletes a row through the table's adapter and reads the rows again each time.</summary>
		static void LoadAndSave(BaseDAL dal, string key, string value, string text, string select)
		{
			// A random key exactly as long as the key column, unlikely to clash with existing
			// codes; the column's MaxLength must be at most 32, the length of an N-format Guid.
			string code = Guid.NewGuid().ToString("N").Substring(0, dal.Table.Columns[key].MaxLength);
			DataRow row = dal.Table.Rows.Add();
			row[key] = code;
			row[value] = text;
			dal.Da.Update(dal.Table);
			Func<object[]> stored = () => Read(select).Rows.Cast<DataRow>()
				.Where(r => ((string)r[0]).Trim() == code).Select(r => r[1]).ToArray();
			Assert.Equal(new object[] { text }, stored());
			// Drops the first character, so Ziro becomes iro and the second read proves that the
			// update reached the table.
			row[value] = text.Substring(1);
			dal.Da.Update(dal.Table);
			Assert.Equal(new object[] { text.Substring(1) }, stored());
			row.Delete();
			dal.Da.Update(dal.Table);
			Assert.Empty(stored());
		}

		[Fact]
		public void MJopnacispLoadsAndSaves()
		{
			LoadAndSave(MJopnacisp.Instance, "NACIN", "NAZIV", "Ziro", "SELECT NACIN, NAZIV FROM JOPNACISP");
		}

		[Fact]
		public void MJopneopoLoadsAndSaves()
		{
			LoadAndSave(MJopneopo.Instance, "VRSIF", "VRNAZIV", "Naknada za bolovanje", "SELECT VRSIF, VRNAZIV FROM JOPNEOPO");
		}

		[Fact]
		public void MJopprimLoadsAndSaves()
		{
			LoadAndSave(MJopprim.Instance, "STJCA", "IZVOR", "Izvor 1", "SELECT STJCA, IZVOR FROM JOPPRIM");
		}

		[Fact]
		public void MJopstjecaLoadsAndSaves()
		{
			LoadAndSave(MJopstjeca.Instance, "STJCA", "NAZIV", "Nesamostalni rad", "SELECT STJCA, NAZIV FROM JOPSTJECA");
		}

		[Fact]
		public void MJopprimGetNazivFindsRowBySource()
		{
			string izvor = Guid.NewGuid().ToString("N").Substring(0, 8);
			Action<string> execute = sql =>
			{
				using (FbConnection connection = new FbConnection(BaseDAL.Connection.ConnectionString))
				{
					connection.Open();
					FbCommand command = new FbCommand(sql, connection);
					command.Parameters.Add("@STJCA", "0021");
					command.Parameters.Add("@IZVOR", izvor);
					command.ExecuteNonQuery();
				}
			};
			execute("INSERT INTO JOPPRIM (STJCA, IZVOR) VALUES (@STJCA, @IZVOR)");
			try
			{
				MJopprim fresh = new MJopprim();
				Assert.Contains(fresh.Table.Rows.Cast<DataRow>(), r => (string)r["IZVOR"] == izvor);
				// GetNaziv is static and reads the private static instance; swapping in the fresh
				// instance, loaded after the insert, lets it see the new row.
				typeof(MJopprim).GetField("instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, fresh);
				Assert.Equal("0021", MJopprim.GetNaziv(izvor));
				// An unknown source gives an empty string rather than null.
				Assert.Equal("", MJopprim.GetNaziv("nema"));
			}
			finally
			{
				// Runs even when an assert fails, so the inserted row does not stay in JOPPRIM.
				execute("DELETE FROM JOPPRIM WHERE STJCA = @STJCA AND IZVOR = @IZVOR");
			}
		}
	}
}
