<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Audit.CellForm" %>
<html>
<head><title>CellForm</title></head>
<body>
<form id="Form1" runat="server">
  <asp:RadioButton id="RdoWarn" runat="server" />
  <asp:RadioButton id="RdoError" runat="server" />
  <asp:TextBox id="txtCellContent" runat="server" />
  <input type="hidden" id="txtXml" runat="server" />
  <input type="hidden" id="txtAliasToCoor" runat="server" />
  <asp:TextBox id="txtXmlResult" runat="server" />
  <input type="hidden" id="isFormModified" runat="server" />
  <asp:Label id="lblSampleName" runat="server" />
  <input type="text" id="txtSampleName" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <input type="text" id="txtFormulaName" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <input type="radio" id="radioButton1" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <input type="radio" id="radioButton2" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <textarea id="txtareaInfor" runat="server"></textarea>
</form>
</body>
</html>
