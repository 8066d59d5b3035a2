<%@ Page Title="أنت موظف بالفعل ولا يمكنك التقدم لوظيفة" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="alreadyEmp.aspx.cs" Inherits="Dorvivo.author.alreadyEmp" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>أنت موظف بالفعل ولا يمكنك التقدم لوظيفة</h2>
    </form>
</asp:Content>
