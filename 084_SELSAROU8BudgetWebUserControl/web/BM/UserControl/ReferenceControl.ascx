<%@ Control Language="C#" Inherits="SELSARO.U8.Budget.Web.UserControl.ReferenceControl" %>
<%@ Register TagPrefix="bm" TagName="SortDataTree" Src="~/Budget/UserControl/SortDataTree.ascx" %>
<bm:SortDataTree id="SortDataTree1" runat="server" />
<input type="hidden" id="cellBase64String" runat="server" />
