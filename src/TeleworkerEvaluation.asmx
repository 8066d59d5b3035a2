<%@ WebService Language="C#" CodeBehind="TeleworkerEvaluation.asmx.cs" Class="Dorvivo.WebServiceTelvinia" %>
