<%@ WebService Language="C#" Class="U8Workflow.NORTATIA.U8Interface" %>
