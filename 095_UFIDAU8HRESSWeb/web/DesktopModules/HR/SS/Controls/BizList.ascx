<%@ Control Language="C#" AutoEventWireup="true" Inherits="UFIDA.U8.HR.ESS.Web.WorkFlow.Common.BizList" %>
<ignav:UltraWebTree id="UltraWebTree1" runat="server" />
