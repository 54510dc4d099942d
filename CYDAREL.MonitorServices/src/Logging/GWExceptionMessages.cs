/*
 * Fixed messages that callers pass to GWException as the logged error text.
 */
namespace CYDAREL.MonitorServices.Logging {
	/// <summary>
	/// GWException 使用的错误信息
	/// </summary>
	public class GWExceptionMessages {
		public const string UnHandleException		= "系统出现了未处理的错误";
		public const string ExceptionFromDataBase	= "访问数据库的时候出错了";
	}
}
