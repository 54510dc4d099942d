/*
 * Web form that edits an existing customer identified by the CustomerID query-string value. On the
 * first request Page_Load loads that customer through CustomerManager.GetCustomerDetail into the
 * text boxes and selects the matching item in each drop-down list. On the save postback
 * Button1_Click reads the id from the query string again, checks the two integer fields, calls
 * CustomerManager.UpdateCustomer and redirects to the customer list.
 */
namespace TELMENIA.Web
{
	using System;
	using System.Web.UI.WebControls;

	using CYDAREL.MonitorServices.Logging;
	using TELMENIA.Web.CustomerManage;
    using TELMENIA.Web.CustomerManage.Data;

	/// <summary>
	///		EditCustomer 的摘要说明。
	/// </summary>
	public class EditCustomer : System.Web.UI.Page
	{

        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.DropDownList CustomerState;
        protected System.Web.UI.WebControls.DropDownList CustomerSource;
        protected System.Web.UI.WebControls.DropDownList CustomerType;
        protected System.Web.UI.WebControls.DropDownList Profession;
        protected System.Web.UI.WebControls.TextBox EmployeeNum;
        protected System.Web.UI.WebControls.TextBox Salary;
        protected System.Web.UI.WebControls.TextBox WebSite;
        protected System.Web.UI.WebControls.TextBox Email;
        protected System.Web.UI.WebControls.TextBox Fax;
        protected System.Web.UI.WebControls.TextBox Tel;
        protected System.Web.UI.WebControls.TextBox Address;
        protected System.Web.UI.WebControls.TextBox ZIP;
        protected System.Web.UI.WebControls.TextBox City;
        protected System.Web.UI.WebControls.TextBox CityNo;
        protected System.Web.UI.WebControls.TextBox Province;
        protected System.Web.UI.WebControls.TextBox IDD;
        protected System.Web.UI.WebControls.TextBox Country;
        protected System.Web.UI.WebControls.TextBox CustomerKey;
        /// <summary>
        /// This text box is filled only for display; the id used when saving comes from the query
        /// string, not from this box.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox CustomerID;
        protected System.Web.UI.WebControls.TextBox CustomerName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            if ( !IsPostBack )
            {
                // Loading only when the request is not a postback keeps the user's edits from
                // being overwritten before Button1_Click reads them. Convert.ToInt64 turns a
                // missing parameter (null) into 0 and throws FormatException for text such as
                // "abc", while "?CustomerID=42" gives 42.
                long CustomerID = Convert.ToInt64( Request.QueryString[ "CustomerID" ]  );
                CustomerEntity detail = CustomerManager.GetCustomerDetail( CustomerID );
                this.CustomerID.Text = detail.CustomerID.ToString();
                this.CustomerName.Text = detail.CustomerName;
                this.WebSite.Text = detail.WebSite;
                this.Email.Text = detail.Email;
                this.CustomerKey.Text = detail.CustomerKey;
                this.Country.Text = detail.Country;
                this.IDD.Text = detail.IDD;
                this.Salary.Text = detail.Salary.ToString();
                this.EmployeeNum.Text = detail.EmployeeNum.ToString();
                this.Province.Text = detail.Province;
                this.CityNo.Text = detail.CityNo;
                this.City.Text = detail.City;
                this.ZIP.Text = detail.ZIP;
                this.Address.Text = detail.Address;
                this.Tel.Text = detail.Tel;
                this.Fax.Text = detail.Fax;
                //绑定客户类型
                this.Profession.SelectedIndex = this.Profession.Items.IndexOf( this.Profession.Items.FindByValue( detail.Profession ) );
                // FindByValue returns null when no item has the stored value, IndexOf(null) then
                // gives -1, and SelectedIndex = -1 clears the selection, so the list shows its
                // first item; the same rule applies to the lists above and below.
                this.CustomerSource.SelectedIndex = this.CustomerSource.Items.IndexOf( this.CustomerSource.Items.FindByValue( detail.CustomerSource ) );
                this.CustomerType.SelectedIndex = this.CustomerType.Items.IndexOf( this.CustomerType.Items.FindByValue( detail.CustomerType ) );
                this.CustomerState.SelectedIndex = this.CustomerState.Items.IndexOf( this.CustomerState.Items.FindByValue( detail.CustomerState ) );
            }//end if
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
            // The query string is part of the posted-back URL, so the id read in Page_Load is
            // available again here.
            long CustomerID = Convert.ToInt64( Request.QueryString[ "CustomerID" ] );
            int salary, employeeNum;
            // Same check as on the add page: if either box fails int.TryParse, the message is
            // shown and nothing is updated.
            if ( !int.TryParse( Salary.Text, out salary ) || !int.TryParse( EmployeeNum.Text, out employeeNum ) )
            {
                lblMsg.Text = "请给注册资金和员工人数填写整数";
                return;
            }
            //  更新客户信息表
            CustomerManager.UpdateCustomer( CustomerName.Text, WebSite.Text, Email.Text, CustomerKey.Text, Country.Text,
                IDD.Text, salary, employeeNum, Province.Text, CityNo.Text, City.Text,
                ZIP.Text, Address.Text, Tel.Text, Fax.Text, Profession.SelectedValue, CustomerSource.SelectedValue, CustomerType.SelectedValue,
                CustomerState.SelectedValue, CustomerID );
            // This Redirect overload ends the response; there is no try block here, so nothing
            // catches the resulting thread abort.
            Response.Redirect( "CustomerList.aspx" );

        }//end Button1_Click  
	}
}
