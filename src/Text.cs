using System.Configuration;

namespace Altetro
{
	public class Text
	{
		/// <summary>The assembly's resource name, read by Udf.GetImageFromResx.</summary>
		public const string RESNAME = "FinaInvoice.Resources";
		/// <summary>The licence server's base address; Web.CheckxApp appends checkxapp.php.</summary>
		public static readonly string XAPPURL = ConfigurationManager.AppSettings["XAppUrl"];
	}
}
