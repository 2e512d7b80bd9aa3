/*
 * Keeps one cached, in-memory copy of the JOPNACISP table with columns NACIN and NAZIV. The
 * constructor adds the columns through Data.AddTableColumns and sets the select, insert, update
 * and delete SQL on the inherited command objects. It then builds a view and loads the rows.
 * Update and delete match a row on the original values of both columns, so rows are told apart
 * only by the pair.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Altetro
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class MJopnacisp : BaseDAL
    {
        /// <summary>
        /// Holds the single instance handed out by Instance; it stays null until the first access.
        /// </summary>
        private static MJopnacisp instance;
        public DataView Dv;

        public MJopnacisp()
        {
            this.Table.TableName = "jopnacisp";
            // Each entry is name, type and caption separated by tabs, so "char(1)" gives a CHAR
            // column with MaxLength 1.
            Polje = new string[2] { "NACIN\tchar(1)\tNacin", "NAZIV\tvarchar(5)\tNaziv" };
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT NACIN, NAZIV FROM JOPNACISP";
            InsertCmnd.CommandText = "INSERT INTO JOPNACISP(NACIN,  NAZIV) VALUES (@NACIN,  @NAZIV)";
            InsertCmnd.Parameters.Add(new FbParameter("NACIN", FbDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "NACIN", DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter("NAZIV", FbDbType.VarChar, 5, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Current, null));
            // Current-version parameters carry the new values, while Original_ ones carry the
            // values as loaded and pin the row in WHERE.
            UpdateCmnd.CommandText = "UPDATE JOPNACISP SET NACIN = @NACIN, NAZIV = @NAZIV WHERE NACIN = @Original_NACIN AND NAZIV = @Original_NAZIV";
            UpdateCmnd.Parameters.Add(new FbParameter("NACIN", FbDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "NACIN", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("NAZIV", FbDbType.VarChar, 5, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_NACIN", FbDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "NACIN", DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_NAZIV", FbDbType.VarChar, 5, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Original, null));
            DeleteCmnd.CommandText = "DELETE FROM JOPNACISP WHERE (NACIN = @Original_NACIN) AND (NAZIV = @Original_NAZIV)";
            DeleteCmnd.Parameters.Add(new FbParameter("Original_NACIN", FbDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "NACIN", DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter("Original_NAZIV", FbDbType.VarChar, 5, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Original, null));
            // The view is made over Table before loading, so it shows the rows once they arrive.
            Dv = new DataView(Table);
            Da.Fill(Table);
        }

        /// <summary>
        /// The first access runs the constructor, which queries the database; later accesses reuse
        /// the same table and view.
        /// </summary>
        public static MJopnacisp Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MJopnacisp();
                }
                return instance;
            }
        }
    }
}
