<%@ Page Language="C#" Inherits="TELMENIA.Web.EditCustomer" %>
<%@ Register TagPrefix="uc1" TagName="CustomerTitleBar" Src="UserControl/CustomerTitleBar.ascx" %>
<html>
<head><title>编辑客户</title></head>
<body>
<form id="Form1" runat="server">
<uc1:CustomerTitleBar id="CustomerTitleBar1" runat="server" />
客户编号 <asp:TextBox id="CustomerID" runat="server" ReadOnly="true" /><br />
<!-- #include file="CustomerForm.inc" -->
</form>
</body>
</html>
