<%@ Control Language="C#" Inherits="SELSARO.U8.Budget.Web.UserControl.Migrated_OrganTree" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<iewc:TreeView id="trvOrgans" runat="server" />
