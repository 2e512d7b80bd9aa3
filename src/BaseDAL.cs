using System.Configuration;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
	/// <summary>
	/// A code table kept in Firebird: the rows in Table, their field definitions in Polje, and the
	/// adapter Da whose commands read and save them, on the one connection from the settings.
	/// </summary>
	public class BaseDAL
	{
		static FbConnection connection;

		public DataTable Table = new DataTable();
		public string[] Polje;
		public FbCommand SelectCmnd;
		public FbCommand InsertCmnd;
		public FbCommand UpdateCmnd;
		public FbCommand DeleteCmnd;
		public FbDataAdapter Da;

		public static FbConnection Connection
		{
			get
			{
				if (connection == null)
					connection = new FbConnection(ConfigurationManager.ConnectionStrings["Firebird"].ConnectionString);
				return connection;
			}
		}

		public BaseDAL()
		{
			SelectCmnd = new FbCommand("", Connection);
			InsertCmnd = new FbCommand("", Connection);
			UpdateCmnd = new FbCommand("", Connection);
			DeleteCmnd = new FbCommand("", Connection);
			Da = new FbDataAdapter(SelectCmnd);
			Da.InsertCommand = InsertCmnd;
			Da.UpdateCommand = UpdateCmnd;
			Da.DeleteCommand = DeleteCmnd;
		}
	}
}
