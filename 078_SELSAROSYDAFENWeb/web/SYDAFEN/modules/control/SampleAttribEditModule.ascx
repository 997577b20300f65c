<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.control.SampleAttribEditModule" %>
<%@ Register TagPrefix="ut" Namespace="Ultra.Toolkit.Validation" Assembly="Ultra.Toolkit" %>
  <asp:Label id="labDir" runat="server" />
  <asp:TextBox id="txtDir" runat="server" />
  <asp:Label id="labCreateTime" runat="server" />
  <asp:Label id="labIsApplyTitle" runat="server" />
  <asp:Label id="labDescribe" runat="server" />
  <input type="button" id="btnException" runat="server" />
  <input type="text" id="txtStamp" runat="server" />
  <input type="button" id="btnDir" runat="server" />
  <ut:ValidatorControl id="ValidatorControl1" runat="server" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <ut:ValidatorControl id="ValidatorControl3" runat="server" />
  <asp:TextBox id="Textbox1" runat="server" />
  <asp:TextBox id="Textbox2" runat="server" />
  <asp:Label id="labTitle" runat="server" />
  <asp:Label id="labSampleName" runat="server" />
  <asp:TextBox id="txtSampleName" runat="server" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="" Enabled="false" />
  <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="labType" runat="server" />
  <asp:DropDownList id="lstType" runat="server" />
  <asp:Label id="Label1" runat="server" />
  <asp:TextBox id="txtDescribe" runat="server" />
  <ut:ValidatorControl id="ValidatorControl2" runat="server" />
  <asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="" Enabled="false" />
  <asp:Label id="Label2" runat="server" />
  <asp:TextBox id="txtCreateTime" runat="server" />
  <asp:Label id="Label3" runat="server" />
  <asp:TextBox id="txtIsApply" runat="server" />
  <asp:Label id="labCreateFirm" runat="server" />
  <asp:TextBox id="txtCreateFirmName" runat="server" />
  <asp:ValidationSummary id="ValidationSummary1" runat="server" />
  <input type="hidden" id="TimeStamp" runat="server" />
