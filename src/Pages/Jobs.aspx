<%@ Page Title="الوظائف" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="Jobs.aspx.cs" Inherits="Dorvivo.Pages.Jobs" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>الوظائف</h2>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="GridView1_SelectedIndexChanged" EmptyDataText="لا توجد وظائف">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("id") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Name" HeaderText="الوظيفة" />
                <asp:BoundField DataField="city" HeaderText="المدينة" />
                <asp:BoundField DataField="salary" HeaderText="الراتب" />
                <asp:BoundField DataField="date" HeaderText="التاريخ" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:CommandField ShowSelectButton="true" SelectText="التفاصيل والتقدم" />
            </Columns>
        </asp:GridView>
    </form>
</asp:Content>
