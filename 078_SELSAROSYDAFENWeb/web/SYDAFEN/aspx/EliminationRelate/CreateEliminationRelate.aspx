<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationRelate.CreateEliminationRelate" %>
<%@ Register TagPrefix="uc" TagName="EliminationRelateModule" Src="~/SYDAFEN/modules/control/EliminationRelateModule.ascx" %>
<html>
<head><title>CreateEliminationRelate</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblCreateElimRelate" runat="server" />
  <uc:EliminationRelateModule id="EliminationRelateModule" runat="server" />
</form>
</body>
</html>
