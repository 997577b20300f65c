<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Ref.InstanceRef" %>
<%@ Register TagPrefix="uc" TagName="TableCtlNoNavi" Src="~/SYDAFEN/modules/component/TableCtlNoNavi.ascx" %>
<html>
<head><title>InstanceRef</title></head>
<body>
<form id="WorkParaThird" runat="server">
  <asp:Button id="Button1" runat="server" OnClick="Button1_Click" />
  <asp:Label id="MessageLabel" runat="server" />
  <asp:Label id="Label9" runat="server" />
  <asp:TextBox id="txtSelectIndex" runat="server" />
  <asp:Label id="Label2" runat="server" />
  <uc:TableCtlNoNavi id="InstanceModule" runat="server" />
</form>
</body>
</html>
