<%@ Control Language="C#" Inherits="SELSARO.U8.Budget.Web.UserControl.Migrated_FormTree" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<iewc:TreeView id="trvForms" runat="server" />
