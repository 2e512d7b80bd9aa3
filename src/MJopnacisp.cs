using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Altetro
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class MJopnacisp : BaseDAL
    {
        private static MJopnacisp instance;
        public DataView Dv;

        public MJopnacisp()
        {
            this.Table.TableName = "jopnacisp";
            Polje = new string[2] { "NACIN char(1)  Nacin", "NAZIV varchar(5) Naziv" };
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT NACIN, NAZIV FROM JOPNACISP";
            InsertCmnd.CommandText = "INSERT INTO JOPNACISP(NACIN,  NAZIV) VALUES (@NACIN,  @NAZIV)";
            InsertCmnd.Parameters.Add(new FbParameter("STJCA", FbDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter("NAZIV", FbDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Current, null));
            UpdateCmnd.CommandText = "UPDATE JOPNACISP SET NACIN = @NACIN, NAZIV = @NAZIV WHERE NACIN = @Original_NACIN AND NAZIV = @Original_NAZIV";
            UpdateCmnd.Parameters.Add(new FbParameter("STJCA", FbDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("NAZIV", FbDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_STJCA", FbDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_NAZIV", FbDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Original, null));
            DeleteCmnd.CommandText = "DELETE FROM JOPNACISP WHERE (NACIN = @Original_NACIN) AND (NAZIV = @Original_NAZIV)";
            DeleteCmnd.Parameters.Add(new FbParameter("Original_STJCA", FbDbType.VarChar, 1, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter("Original_NAZIV", FbDbType.VarChar, 70, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Original, null));
            Dv = new DataView(Table);
            Da.Fill(Table);
        }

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
