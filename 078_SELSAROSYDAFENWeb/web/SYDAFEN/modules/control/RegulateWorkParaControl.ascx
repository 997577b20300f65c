<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.WEB.SYDAFEN.modules.control.RegulateWorkParaControl" %>
