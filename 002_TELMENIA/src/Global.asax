<%@ Application Inherits="TELMENIA.Global" %>
