<%@ Control Language="C#" Inherits="SELSARO.U8.Budget.Web.UserControl.SynTree" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<iewc:TreeView id="TreeView1" runat="server" />
