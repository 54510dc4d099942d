/*
 * Shows one logged error entry, fetched from DbErrorLog.GetErrDetail by the errorId query-string
 * value, in five labels; it reloads on every request.
 */
namespace TELMENIA.Web.ErrorLog
{
	using System;
	using System.Web.UI.WebControls;
	using CYDAREL.MonitorServices.Logging;

	/// <summary>
	///		ViewError 的摘要说明。
	/// </summary>
	public class ViewError : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblErrorId;
		protected System.Web.UI.WebControls.Label lblErrorMessage;
		protected System.Web.UI.WebControls.Label lblServerName;
		protected System.Web.UI.WebControls.Label lblErrorTime;
		protected System.Web.UI.WebControls.Label lblExtendedInfo;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            DbErrorEntry myError = DbErrorLog.GetErrDetail( long.Parse( Request.QueryString["errorId"] ) );
            // Reaching this line means errorId parsed; long.Parse throws ArgumentNullException
            // when errorId is absent and FormatException when it is not a whole number, so such
            // requests fail before any label is set.
            lblErrorId.Text = myError.ErrorId.ToString();
            // Text taken from the log entry is HtmlEncoded because Labels render Text unchanged;
            // the id and time are formatted with ToString.
            lblErrorMessage.Text = Server.HtmlEncode( myError.ErrorMessage );
            lblErrorTime.Text = myError.ErrorTime.ToString();
            lblExtendedInfo.Text=Server.HtmlEncode( myError.ExtendedInfo );
            lblServerName.Text=Server.HtmlEncode( myError.ServerName );
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
