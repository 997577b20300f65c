<%@ WebService Language="C#" Class="SelsaRo.U8.Business.Interface.BizAdapterService" %>
