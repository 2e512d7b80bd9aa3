/*
 * Keeps one cached, in-memory copy of the JOPSTJECA table with columns STJCA and NAZIV. The
 * constructor adds the columns through Data.AddTableColumns and sets the select, insert, update
 * and delete SQL on the inherited command objects. It then builds a view and loads the rows.
 * Update and delete match on the original values of both columns.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Altetro
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class MJopstjeca : BaseDAL
    {
        /// <summary>
        /// Holds the single instance handed out by Instance; it stays null until the first access.
        /// </summary>
        private static MJopstjeca instance;
        public DataView Dv;

        public MJopstjeca()
        {
            this.Table.TableName = "jopstjeca";
            // Tab-separated name, type and caption; the in-memory columns get MaxLength 4 and 35.
            Polje = new string[2] { "STJCA\tvarchar(4)\tStjecatelj",                "NAZIV\tvarchar(35)\tNaziv" };
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT STJCA, NAZIV FROM JOPSTJECA";
            InsertCmnd.CommandText = "INSERT INTO JOPSTJECA(STJCA, NAZIV) VALUES(@STJCA, @NAZIV)";
            InsertCmnd.Parameters.Add(new FbParameter("STJCA", FbDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter("NAZIV", FbDbType.VarChar, 340, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Current, null));
            // SET takes the Current row values and WHERE takes the Original ones, so an edited key
            // still finds the row as it was loaded.
            UpdateCmnd.CommandText = "UPDATE JOPSTJECA SET STJCA = @STJCA, NAZIV = @NAZIV WHERE STJCA = @Original_STJCA AND NAZIV = @Original_NAZIV";
            UpdateCmnd.Parameters.Add(new FbParameter("STJCA", FbDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("NAZIV", FbDbType.VarChar, 340, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_STJCA", FbDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_NAZIV", FbDbType.VarChar, 340, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Original, null));
            DeleteCmnd.CommandText = "DELETE FROM JOPSTJECA WHERE (STJCA = @Original_STJCA) AND (NAZIV = @Original_NAZIV)";
            DeleteCmnd.Parameters.Add(new FbParameter("Original_STJCA", FbDbType.VarChar, 4, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter("Original_NAZIV", FbDbType.VarChar, 340, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Original, null));
            // The view is built over Table before the load, so the loaded rows show through it.
            Dv = new DataView(Table);
            Da.Fill(Table);
        }
        /// <summary>
        /// The constructor, and so the query, runs only on the first access.
        /// </summary>
        public static MJopstjeca Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MJopstjeca();
                }
                return instance;
            }
        }
    }
}
