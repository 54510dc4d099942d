// Stand-in for the GW framework's GW.ConfigurationServices, which is not available: only the members TELMENIA calls.
using System.Collections.Generic;
using System.Data;

namespace GW.ConfigurationServices
{
	public class SiteProfile
	{
		// 数据库连接串 (MariaDB)
		public static string DefaultDataSource;
		// 映射文件中的类型名 -> SqlDbType
		public static Dictionary<string, SqlDbType> DbTypeHints = new Dictionary<string, SqlDbType>();

		public static void initDbTypeHints()
		{
			DbTypeHints["Varchar"]  = SqlDbType.VarChar;
			DbTypeHints["Nvarchar"] = SqlDbType.NVarChar;
			DbTypeHints["Int"]      = SqlDbType.Int;
			DbTypeHints["Date"]     = SqlDbType.DateTime;
			DbTypeHints["Text"]     = SqlDbType.Text;
			DbTypeHints["Bit"]      = SqlDbType.Bit;
			DbTypeHints["Money"]    = SqlDbType.Money;
			DbTypeHints["Datetime"] = SqlDbType.DateTime;
		}
	}
}
