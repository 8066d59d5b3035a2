<%@ Page Title="رفع السيرة الذاتية" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="UploadCvs.aspx.cs" Inherits="Dorvivo.Registration.UploadCvs" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h2>رفع السيرة الذاتية</h2>
        <p><asp:FileUpload ID="FileUpload" runat="server" /></p>
        <asp:Button ID="btnSaveCvs" runat="server" Text="حفظ الملف" OnClick="btnSaveCvs_Click" />
        <asp:GridView ID="GridView_Cvs" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="FileName" HeaderText="الملف" />
            </Columns>
        </asp:GridView>
    </form>
</asp:Content>
