<%@ Page Language="C#" Inherits="TELMENIA.Web.AddCustomer" %>
<%@ Register TagPrefix="uc1" TagName="CustomerTitleBar" Src="UserControl/CustomerTitleBar.ascx" %>
<html>
<head><title>添加客户</title></head>
<body>
<form id="Form1" runat="server">
<uc1:CustomerTitleBar id="CustomerTitleBar1" runat="server" />
<!-- #include file="CustomerForm.inc" -->
</form>
</body>
</html>
