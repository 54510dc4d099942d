<%@ Page Language="C#" Inherits="TELMENIA.Web.ErrorLog.ViewError" %>
<html>
<head><title>查看错误</title></head>
<body>
错误编号 <asp:Label id="lblErrorId" runat="server" /><br />
错误信息 <asp:Label id="lblErrorMessage" runat="server" /><br />
服务器 <asp:Label id="lblServerName" runat="server" /><br />
时间 <asp:Label id="lblErrorTime" runat="server" /><br />
详细信息 <pre><asp:Label id="lblExtendedInfo" runat="server" /></pre>
</body>
</html>
