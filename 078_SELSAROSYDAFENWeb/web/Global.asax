<%@ Application Language="C#" Inherits="SELSARO.SYDAFEN.Web.Global" %>
