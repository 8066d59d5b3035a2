<%@ WebService Language="C#" CodeBehind="TelviniaWebServices.asmx.cs" Class="Dorvivo.TelviniaWebServices" %>
