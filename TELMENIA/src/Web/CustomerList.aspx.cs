/*
 * Lists all customers in a DataGrid, shows one customer's full record in a panel when a row is
 * selected, and deletes a row on request. BindCustomerList fills the grid from
 * CustomerManager.GetAllCustomers only on the first request and again after each delete; between
 * those, the page relies on the grid's own state across postbacks. Selecting a row looks up that
 * row's data key, fetches the detail and copies each field into the labels of pnlViewCustomer.
 */
namespace TELMENIA.Web
{
	using System;
	using System.Web.UI.WebControls;

	using CYDAREL.MonitorServices.Logging;
	using TELMENIA.Web.CustomerManage;
    using TELMENIA.Web.CustomerManage.Data; 

	/// <summary>
	///		CustomerList 的摘要说明。
	/// </summary>
	public class CustomerList : System.Web.UI.Page
	{
        /// <summary>
        /// Labels inside the detail panel; several share names with properties of the customer
        /// entity and with the local variable in the selection handler.
        /// </summary>
        protected System.Web.UI.WebControls.Panel pnlViewCustomer;
        protected System.Web.UI.WebControls.Label CustomerState;
        protected System.Web.UI.WebControls.Label CustomerSource;
        protected System.Web.UI.WebControls.Label CustomerType;
        protected System.Web.UI.WebControls.Label Profession;
        protected System.Web.UI.WebControls.Label EmployeeNum;
        protected System.Web.UI.WebControls.Label Salary;
        protected System.Web.UI.WebControls.Label WebSite;
        protected System.Web.UI.WebControls.Label Email;
        protected System.Web.UI.WebControls.Label Fax;
        protected System.Web.UI.WebControls.Label Tel;
        protected System.Web.UI.WebControls.Label Address;
        protected System.Web.UI.WebControls.Label ZIP;
        protected System.Web.UI.WebControls.Label City;
        protected System.Web.UI.WebControls.Label CityNo;
        protected System.Web.UI.WebControls.Label Province;
        protected System.Web.UI.WebControls.Label IDD;
        protected System.Web.UI.WebControls.Label Country;
        protected System.Web.UI.WebControls.Label CustomerKey;
        protected System.Web.UI.WebControls.Label CustomerID;
        protected System.Web.UI.WebControls.Label CustomerName;

        protected System.Web.UI.WebControls.DataGrid dgrdCustomerList;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            if ( !IsPostBack )
            {
                // The grid is bound only on the first request, and the detail panel stays hidden
                // until a row is selected.
                BindCustomerList(); 
                //初始化查看客户信息面板
                pnlViewCustomer.Visible = false; 

            }//end if
		}

        /// <summary>
        /// 绑定查询结果到DataGrid
        /// </summary>
        private void BindCustomerList()
        {
            dgrdCustomerList.DataSource = TELMENIA.Web.CustomerManage.CustomerManager.GetAllCustomers();
            dgrdCustomerList.DataBind(); 
        }//end BindCustomerList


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
			this.dgrdCustomerList.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrdCustomerList_DeleteCommand);
			this.dgrdCustomerList.SelectedIndexChanged += new System.EventHandler(this.dgrdCustomerList_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        //选中行改变
        private void dgrdCustomerList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            pnlViewCustomer.Visible = true;
            // DataKeys holds one key per displayed row in row order, so SelectedIndex picks the
            // selected row's key; Convert.ToInt64 turns it into the id. This local hides the
            // CustomerID label field, which is why the assignments below use this.
            long CustomerID = Convert.ToInt64( dgrdCustomerList.DataKeys[ dgrdCustomerList.SelectedIndex ] );
            CustomerEntity detail = CustomerManager.GetCustomerDetail( CustomerID ); 
           this.CustomerID.Text = detail.CustomerID.ToString();
            // Text fields are HtmlEncoded because a Label writes its Text into the page unchanged;
            // values produced by ToString are assigned directly.
            this.CustomerName.Text = Server.HtmlEncode( detail.CustomerName );
            this.WebSite.Text = Server.HtmlEncode( detail.WebSite );
            this.Email.Text = Server.HtmlEncode( detail.Email );
           this.CustomerKey.Text = Server.HtmlEncode( detail.CustomerKey );
            this.Country.Text = Server.HtmlEncode( detail.Country );
            this.IDD.Text = Server.HtmlEncode( detail.IDD );
            this.Salary.Text = detail.Salary.ToString();
            this.EmployeeNum.Text = detail.EmployeeNum.ToString();
            this.Province.Text = Server.HtmlEncode( detail.Province );
            this.CityNo.Text = Server.HtmlEncode( detail.CityNo );
            this.City.Text = Server.HtmlEncode( detail.City );
            this.ZIP.Text = Server.HtmlEncode( detail.ZIP );
            this.Address.Text = Server.HtmlEncode( detail.Address );
            this.Tel.Text = Server.HtmlEncode( detail.Tel );
            this.Fax.Text = Server.HtmlEncode( detail.Fax );
            this.Profession.Text = Server.HtmlEncode( detail.Profession );
            this.CustomerSource.Text = Server.HtmlEncode( detail.CustomerSource );
            this.CustomerType.Text = Server.HtmlEncode( detail.CustomerType );
            this.CustomerState.Text = Server.HtmlEncode( detail.CustomerState );
        }

        //删除
        private void dgrdCustomerList_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // ItemIndex is the row's position in the grid as displayed, which is the same index
            // DataKeys uses.
            long CustomerID = Convert.ToInt64( dgrdCustomerList.DataKeys[ e.Item.ItemIndex ] );
            //删除
            CustomerManager.DeleteCustomer( CustomerID );
            // Rebinding after the delete reloads all customers, so the removed row no longer
            // appears.
            BindCustomerList(); 
        }

    }
}
