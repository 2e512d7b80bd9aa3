using System;
using System.Configuration;

namespace Altetro
{
	/// <summary>
	/// The company and the operator that work with the program, read from the settings.
	/// </summary>
	public class User
	{
		public static readonly string Oib = ConfigurationManager.AppSettings["Oib"];
		public static readonly string Op = ConfigurationManager.AppSettings["Op"];
		public static readonly string WebHelp = ConfigurationManager.AppSettings["WebHelp"];
		public static readonly string Earhiva = ConfigurationManager.AppSettings["Earhiva"];
		public static readonly int Godina = Convert.ToInt32(ConfigurationManager.AppSettings["Godina"]);
	}
}
