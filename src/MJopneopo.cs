using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Altetro
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class MJopneopo : BaseDAL
    {
        private static MJopneopo instance;
        public DataView Dv;

        public MJopneopo()
        {
            this.Table.TableName = "jopneopo";
            Polje = new string[2]{"VRSIF varchar(2)  Vrsta","VRNAZIV varchar(35)  Naziv"};
            Data.AddTableColumns(Table, Polje);
            SelectCmnd.CommandText = "SELECT VRSIF, VRNAZIV FROM JOPNEOPO";
            InsertCmnd.CommandText = "INSERT INTO JOPNEOPO(VRSIF, VRNAZIV) VALUES(@VRSIF, @VRNAZIV)";
            InsertCmnd.Parameters.Add(new FbParameter("STJCA", FbDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Current, null));
            InsertCmnd.Parameters.Add(new FbParameter("NAZIV", FbDbType.VarChar, 690, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Current, null));
            UpdateCmnd.CommandText = "UPDATE jopneopo SET VRSIF = @VRSIF, VRNAZIV = @VRNAZIV WHERE VRSIF = @Original_VRSIF AND VRNAZIV = @Original_VRNAZIV";
            UpdateCmnd.Parameters.Add(new FbParameter("STJCA", FbDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("NAZIV", FbDbType.VarChar, 690, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Current, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_STJCA", FbDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Original, null));
            UpdateCmnd.Parameters.Add(new FbParameter("Original_NAZIV", FbDbType.VarChar, 690, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Original, null));
            DeleteCmnd.CommandText = "DELETE FROM JOPNEOPO WHERE (VRSIF = @Original_VRSIF) AND (VRNAZIV = @Original_VRNAZIV) ";
            DeleteCmnd.Parameters.Add(new FbParameter("Original_STJCA", FbDbType.VarChar, 2, ParameterDirection.Input, false, 0, 0, "STJCA", DataRowVersion.Original, null));
            DeleteCmnd.Parameters.Add(new FbParameter("Original_NAZIV", FbDbType.VarChar, 690, ParameterDirection.Input, false, 0, 0, "NAZIV", DataRowVersion.Original, null));
            Dv = new DataView(Table);
            Da.Fill(Table);
        }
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
