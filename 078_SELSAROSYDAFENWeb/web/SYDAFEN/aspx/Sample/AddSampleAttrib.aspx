<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.AddSampleAttrib" %>
<%@ Register TagPrefix="uc" TagName="SampleAttribEditModule" Src="~/SYDAFEN/modules/control/SampleAttribEditModule.ascx" %>
<html>
<head><title>AddSampleAttrib</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Button id="BtnSave" runat="server" OnClick="BtnSave_Click" />
  <asp:Label id="lblMessage" runat="server" />
  <uc:SampleAttribEditModule id="ModuleSampleAttrib" runat="server" />
</form>
</body>
</html>
