<%@ Control Language="C#" Inherits="TELMENIA.Web.UserControl.CustomerTitleBar" %>
<h2>TELMENIA 客户管理</h2>
<a href="CustomerList.aspx">客户列表</a> | <a href="AddCustomer.aspx">添加客户</a>
<hr />
