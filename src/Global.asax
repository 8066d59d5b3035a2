<%@ Application Codebehind="Global.asax.cs" Inherits="Dorvivo.Global" Language="C#" %>
