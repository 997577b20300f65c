<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.EliminationRelate.UpdateEliminationRelate" %>
<%@ Register TagPrefix="uc" TagName="EliminationRelateModule" Src="~/SYDAFEN/modules/control/EliminationRelateModule.ascx" %>
<html>
<head><title>UpdateEliminationRelate</title></head>
<body>
<form id="Form1" runat="server">
  <uc:EliminationRelateModule id="EliminationRelateModule" runat="server" />
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <input type="reset" id="Reset1" runat="server" />
  <asp:Label id="lblMessage" runat="server" />
  <asp:Label id="lblEditElimRelate" runat="server" />
  <input type="hidden" id="Hidden" runat="server" />
</form>
</body>
</html>
