<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.ModifySampleAttrib" %>
<%@ Register TagPrefix="uc" TagName="SampleAttribEditModule" Src="~/SYDAFEN/modules/control/SampleAttribEditModule.ascx" %>
<html>
<head><title>ModifySampleAttrib</title></head>
<body>
<form id="Form1" runat="server">
  <uc:SampleAttribEditModule id="ModuleSampleAttrib" runat="server" />
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
