/*
 * Web form that collects a new customer's details and saves them. Button1_Click checks that the
 * two numeric fields hold integers, passes every text box and the selected value of each drop-down
 * list to CustomerManager.AddCustomer with the current time, and then redirects to the customer
 * list; Page_Load does nothing.
 */
namespace TELMENIA.Web
{
	using System;
	using System.Web.UI.WebControls;
	using CYDAREL.MonitorServices.Logging;
	using TELMENIA.Web.CustomerManage;

	/// <summary>
	///		AddCustomer 的摘要说明。
	/// </summary>
	public class AddCustomer : System.Web.UI.Page
	{

        /// <summary>
        /// ASP.NET binds these protected fields to the controls with the same ID in the page
        /// markup, so renaming a field means renaming its control too.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox CustomerName; 
        protected System.Web.UI.WebControls.TextBox CustomerID;
        protected System.Web.UI.WebControls.TextBox CustomerKey;
        protected System.Web.UI.WebControls.TextBox Country;
        protected System.Web.UI.WebControls.TextBox IDD;
        protected System.Web.UI.WebControls.TextBox Province;
        protected System.Web.UI.WebControls.TextBox CityNo;
        protected System.Web.UI.WebControls.TextBox City;
        protected System.Web.UI.WebControls.TextBox ZIP;
        protected System.Web.UI.WebControls.TextBox Address;
        protected System.Web.UI.WebControls.TextBox Tel;
        protected System.Web.UI.WebControls.TextBox Fax;
        protected System.Web.UI.WebControls.TextBox Email;
        protected System.Web.UI.WebControls.TextBox WebSite;
        protected System.Web.UI.WebControls.TextBox Salary;
        protected System.Web.UI.WebControls.DropDownList Profession;
        protected System.Web.UI.WebControls.DropDownList CustomerType;
        protected System.Web.UI.WebControls.DropDownList CustomerSource;
        protected System.Web.UI.WebControls.DropDownList CustomerState;
        protected System.Web.UI.WebControls.TextBox EmployeeNum;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            //保存记录
            int salary, employeeNum;
            // The || short-circuits, so EmployeeNum is parsed only when Salary parsed; input such
            // as "12.5" or an empty box fails TryParse and stops the save with a message.
            if ( !int.TryParse( Salary.Text, out salary ) || !int.TryParse( EmployeeNum.Text, out employeeNum ) )
            {
                lblMsg.Text = "请给注册资金和员工人数填写整数";
                return;
            }
            try
            {
                // The final argument is a fixed string, not a value taken from the form.
                CustomerManager.AddCustomer( CustomerName.Text, WebSite.Text, Email.Text, CustomerKey.Text, Country.Text,
                    IDD.Text, salary, employeeNum, Province.Text, CityNo.Text, City.Text,
                    ZIP.Text, Address.Text, Tel.Text, Fax.Text, Profession.SelectedValue, CustomerSource.SelectedValue, CustomerType.SelectedValue,
                    CustomerState.SelectedValue, DateTime.Now, "示例用户" );
                // Passing false keeps Redirect from ending the response with a
                // ThreadAbortException, which the catch below would otherwise wrap as an error.
                Response.Redirect( "CustomerList.aspx", false );
            }
            catch ( Exception error )
            {
                // Any failure during the save is rethrown as a GWException that keeps the original
                // exception as its inner cause.
                throw new GWException( GWExceptionMessages.UnHandleException, error );
            }
        }
	}
}
