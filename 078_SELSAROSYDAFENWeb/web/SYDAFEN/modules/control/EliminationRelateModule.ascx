<%@ Control Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.modules.control.EliminationRelateModule" %>
