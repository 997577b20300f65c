<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.aspx.Sample.DetailSampleAttrib" %>
<%@ Register TagPrefix="uc" TagName="SampleAttribEditModule" Src="~/SYDAFEN/modules/control/SampleAttribEditModule.ascx" %>
<html>
<head><title>DetailSampleAttrib</title></head>
<body>
<form id="Form1" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <uc:SampleAttribEditModule id="ModuleSampleAttrib" runat="server" />
</form>
</body>
</html>
