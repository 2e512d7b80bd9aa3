/*
 * Keeps one cached, in-memory copy of the JOPPRIM table, which pairs STJCA with IZVOR, and looks
 * up STJCA by IZVOR. The constructor adds the columns, sets the CRUD SQL on the inherited command
 * objects, builds Dv and loads the rows. GetNaziv builds the shared instance itself if needed,
 * then filters that same Dv, so the filter it sets stays on the view afterwards for every other
 * user of Instance.Dv.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;


namespace Altetro
{
	[System.Reflection.Obfuscation(Exclude=true)]
	public class MJopprim : BaseDAL
	{
		/// <summary>
		/// Holds the shared instance that both Instance and GetNaziv create on first use.
		/// </summary>
		private static MJopprim instance;
		public DataView Dv;

        public  MJopprim()
		{
			Table.TableName="jopprim";
			Polje = new string[] {"STJCA\tvarchar(4)\tStjecatelj", "IZVOR\tvarchar(8)\tIzvor"};
			Data.AddTableColumns(Table, Polje);
			SelectCmnd.CommandText = "SELECT STJCA, IZVOR FROM JOPPRIM";
			InsertCmnd.CommandText = "INSERT INTO JOPPRIM(STJCA, IZVOR) VALUES(@STJCA, @IZVOR)";
			InsertCmnd.Parameters.Add(new FbParameter("STJCA", FbDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Current, null));
			InsertCmnd.Parameters.Add(new FbParameter("IZVOR", FbDbType.VarChar, 8, ParameterDirection.Input, false, 0, 0, "IZVOR", DataRowVersion.Current, null));
			// Both columns appear in WHERE with their Original values, so a row is identified by
			// the STJCA and IZVOR pair.
			UpdateCmnd.CommandText = "UPDATE JOPPRIM SET STJCA = @STJCA, IZVOR = @IZVOR WHERE STJCA = @Original_STJCA AND IZVOR = @Original_IZVOR";
			UpdateCmnd.Parameters.Add(new FbParameter("STJCA", FbDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Current, null));
			UpdateCmnd.Parameters.Add(new FbParameter("IZVOR", FbDbType.VarChar, 8, ParameterDirection.Input, false, 0, 0, "IZVOR", DataRowVersion.Current, null));
			UpdateCmnd.Parameters.Add(new FbParameter("Original_STJCA", FbDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Original, null));
			UpdateCmnd.Parameters.Add(new FbParameter("Original_IZVOR", FbDbType.VarChar, 8, ParameterDirection.Input, false, 0, 0, "IZVOR", DataRowVersion.Original, null));
			DeleteCmnd.CommandText = "DELETE FROM JOPPRIM WHERE (STJCA = @Original_STJCA) AND (IZVOR = @Original_IZVOR)";
			DeleteCmnd.Parameters.Add(new FbParameter("Original_STJCA", FbDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Original, null));
			DeleteCmnd.Parameters.Add(new FbParameter("Original_IZVOR", FbDbType.VarChar, 8, ParameterDirection.Input, false, 0, 0, "IZVOR", DataRowVersion.Original, null));
			Dv = new DataView(Table);
			Da.Fill(Table);
		}
        public static MJopprim Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MJopprim();
                }
                return instance;
            }
        }
        /// <summary>
        /// Returns the STJCA of the first row whose IZVOR matches, or "" when none does.
        /// </summary>
        public static string GetNaziv (string oznaka)
        {
            if (instance == null)
            {
                instance = new MJopprim();
            }
            string naziv = "";
            // Null becomes "" and single quotes are doubled to keep the literal intact: "AB'C"
            // gives IZVOR like 'AB''C'. With no wildcard in oznaka, this is an exact match.
            instance.Dv.RowFilter = "IZVOR like '" + (oznaka ?? "").Replace("'", "''") + "'";
            if (instance.Dv.Count > 0)
            {
                // When several rows match, only the first row in view order counts.
                naziv = instance.Dv[0]["STJCA"].ToString();
            }
            return naziv;
        }

    }
}
