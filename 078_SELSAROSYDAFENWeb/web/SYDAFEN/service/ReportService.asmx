<%@ WebService Language="C#" Class="SELSARO.SYDAFEN.Web.service.ReportService" %>
