<%@ Page Language="C#" AutoEventWireup="true" Inherits="SELSARO.SYDAFEN.Web.common.main" %>
<html>
<head><title>main</title></head>
<frameset rows="60,*">
  <frame name="banner" src="../banner.aspx" scrolling="no" />
  <frameset cols="220,*">
    <frame name="left" src="../FuncTree.aspx" />
    <frame name="main" src="../desktop.aspx" />
  </frameset>
</frameset>
</html>
