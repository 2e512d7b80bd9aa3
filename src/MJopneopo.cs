/*
 * Keeps one cached, in-memory copy of the JOPNEOPO table with columns VRSIF and VRNAZIV. The
 * constructor adds the columns through Data.AddTableColumns and sets the select, insert, update
 * and delete SQL on the inherited command objects. It then builds a view and loads the rows.
 * Update and delete find a row by the original values of both columns, so duplicate pairs cannot
 * be told apart.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Altetro
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class MJopneopo : BaseDAL
    {
        /// <summary>
        /// Holds the single instance returned by Instance; it stays null until the first access.
        /// </summary>
        private static MJopneopo instance;
        public DataView Dv;

        public MJopneopo()
        {
            this.Table.TableName = "jopneopo";
            // "varchar(2)" yields MaxLength 2 and "varchar(35)" yields 35, matching the sizes of
            // the parameters below.
            Polje = new string[2]{"VRSIF\tvarchar(2)\tVrsta","VRNAZIV\tvarchar(35)\tNaziv"};
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT VRSIF, VRNAZIV FROM JOPNEOPO";
            InsertCmnd.CommandText = "INSERT INTO JOPNEOPO(VRSIF, VRNAZIV) VALUES(@VRSIF, @VRNAZIV)";
            InsertCmnd.Parameters.Add(new FbParameter("VRSIF", FbDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "VRSIF", DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter("VRNAZIV", FbDbType.VarChar, 35, ParameterDirection.Input, false, 0, 0, "VRNAZIV", DataRowVersion.Current, null));
            // New values come from the Current row version and WHERE values from the Original
            // version, so editing VRSIF still updates the loaded row.
            UpdateCmnd.CommandText = "UPDATE jopneopo SET VRSIF = @VRSIF, VRNAZIV = @VRNAZIV WHERE VRSIF = @Original_VRSIF AND VRNAZIV = @Original_VRNAZIV";
            UpdateCmnd.Parameters.Add(new FbParameter("VRSIF", FbDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "VRSIF", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("VRNAZIV", FbDbType.VarChar, 35, ParameterDirection.Input, false, 0, 0, "VRNAZIV", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_VRSIF", FbDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "VRSIF", DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_VRNAZIV", FbDbType.VarChar, 35, ParameterDirection.Input, false, 0, 0, "VRNAZIV", DataRowVersion.Original, null));
            DeleteCmnd.CommandText = "DELETE FROM JOPNEOPO WHERE (VRSIF = @Original_VRSIF) AND (VRNAZIV = @Original_VRNAZIV) ";
            DeleteCmnd.Parameters.Add(new FbParameter("Original_VRSIF", FbDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "VRSIF", DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter("Original_VRNAZIV", FbDbType.VarChar, 35, ParameterDirection.Input, false, 0, 0, "VRNAZIV", DataRowVersion.Original, null));
            // The view is created over Table before loading, so it shows the rows once they
            // arrive.
            Dv = new DataView(Table);
            Da.Fill(Table);
        }
        /// <summary>
        /// Creates the object, and so runs the query, on the first access only.
        /// </summary>
        public static MJopneopo Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MJopneopo();
                }
                return instance;
            }
        }


    }
}
