<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Total.CreatTotalSort" %>
<%@ Register TagPrefix="sw" Namespace="SELSARO.SYDAFEN.WebControls" Assembly="SELSARO.SYDAFEN.WebControls" %>
<html>
<head><title>CreatTotalSort</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="btnAdd" runat="server" OnClick="btnAdd_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtSampleType" runat="server" />
  <asp:Label id="Label4" runat="server" />
  <asp:TextBox id="txtTotalSortName" runat="server" />
  <asp:Label id="Label5" runat="server" />
  <sw:TreeListSelect id="TreeListSelect1" runat="server" />
  <input type="hidden" id="txtSampleID" runat="server" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
  <asp:TextBox id="TextBox1" runat="server" />
  <asp:TextBox id="TextBox2" runat="server" />
  <asp:TextBox id="TextBox3" runat="server" />
</form>
</body>
</html>
