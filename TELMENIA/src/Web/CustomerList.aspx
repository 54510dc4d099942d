<%@ Page Language="C#" Inherits="TELMENIA.Web.CustomerList" %>
<%@ Register TagPrefix="uc1" TagName="CustomerTitleBar" Src="UserControl/CustomerTitleBar.ascx" %>
<html>
<head><title>客户列表</title></head>
<body>
<form id="Form1" runat="server">
<uc1:CustomerTitleBar id="CustomerTitleBar1" runat="server" />
<asp:DataGrid id="dgrdCustomerList" runat="server" DataKeyField="CustomerID" AutoGenerateColumns="false">
	<Columns>
		<asp:BoundColumn DataField="CustomerID" HeaderText="编号" />
		<asp:BoundColumn DataField="CustomerName" HeaderText="客户名称" />
		<asp:BoundColumn DataField="Tel" HeaderText="电话" />
		<asp:ButtonColumn CommandName="Select" Text="查看" ButtonType="PushButton" />
		<asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="CustomerID" DataNavigateUrlFormatString="EditCustomer.aspx?CustomerID={0}" />
		<asp:ButtonColumn CommandName="Delete" Text="删除" ButtonType="PushButton" />
	</Columns>
</asp:DataGrid>
<asp:Panel id="pnlViewCustomer" runat="server">
	<hr />
	客户编号 <asp:Label id="CustomerID" runat="server" /><br />
	客户名称 <asp:Label id="CustomerName" runat="server" /><br />
	网站 <asp:Label id="WebSite" runat="server" /><br />
	电子邮件 <asp:Label id="Email" runat="server" /><br />
	关键字 <asp:Label id="CustomerKey" runat="server" /><br />
	国家 <asp:Label id="Country" runat="server" /><br />
	国际区号 <asp:Label id="IDD" runat="server" /><br />
	注册资金 <asp:Label id="Salary" runat="server" /><br />
	员工人数 <asp:Label id="EmployeeNum" runat="server" /><br />
	省份 <asp:Label id="Province" runat="server" /><br />
	区号 <asp:Label id="CityNo" runat="server" /><br />
	城市 <asp:Label id="City" runat="server" /><br />
	邮编 <asp:Label id="ZIP" runat="server" /><br />
	地址 <asp:Label id="Address" runat="server" /><br />
	电话 <asp:Label id="Tel" runat="server" /><br />
	传真 <asp:Label id="Fax" runat="server" /><br />
	行业 <asp:Label id="Profession" runat="server" /><br />
	客户来源 <asp:Label id="CustomerSource" runat="server" /><br />
	客户类型 <asp:Label id="CustomerType" runat="server" /><br />
	客户状态 <asp:Label id="CustomerState" runat="server" /><br />
</asp:Panel>
</form>
</body>
</html>
