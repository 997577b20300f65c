<%@ Control Language="C#" Inherits="SELSARO.U8.Budget.Web.Budget.UserControl.SortDataTree" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<iewc:TreeView id="trvSortData" runat="server" />
