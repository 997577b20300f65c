<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.SampleSheetAttrib" %>
<html>
<head><title>SampleSheetAttrib</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="labDir" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="labSampleName" runat="server" />
  <asp:TextBox id="txtSheetName" runat="server" />
  <asp:Label id="labTitle" runat="server" />
  <asp:Label id="LabelFix" runat="server" />
  <input type="radio" id="GSymbolRadio" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <input type="radio" id="HSymbolRadio" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="LabelChange" runat="server" />
  <input type="radio" id="JSymbolRadio" runat="server" />
  <input type="radio" id="FSymbolRadio" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:Label id="Label4" runat="server" />
</form>
</body>
</html>
