<%@ Page Title="المشاريع والمهام" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="Projects.aspx.cs" Inherits="Dorvivo.TelviniaApp.empPages.Projects" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <h2>المشاريع والمهام</h2>
    <asp:GridView ID="GridViewProjects" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="GridViewProjects_SelectedIndexChanged">
        <Columns>
            <asp:TemplateField HeaderText="المشروع">
                <ItemTemplate>
                    <asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("ProjectID") %>' />
                    <%# Eval("ProjectName") %>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="TasksNum" HeaderText="عدد المهام" />
            <asp:BoundField DataField="TasksDoneNum" HeaderText="المهام المنجزة" />
            <asp:BoundField DataField="Completion_Rate" HeaderText="نسبة الإنجاز" />
            <asp:CommandField ShowSelectButton="true" SelectText="المهام" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="Panel_projects" runat="server" Visible="false">
        <asp:Label ID="lblErr" runat="server" />
    </asp:Panel>
    <asp:Label ID="lblerror" runat="server" Visible="false" />
    <p>رقم المشروع: <asp:Label ID="lblProjectID" runat="server" /></p>

    <asp:Panel ID="PanelTasks" runat="server" Visible="false">
        <h3>مهام المشروع</h3>
        <asp:GridView ID="GridViewTasks" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="GridViewTasks_SelectedIndexChanged">
            <Columns>
                <asp:TemplateField HeaderText="الرقم">
                    <ItemTemplate>
                        <asp:Label ID="lbl_TaskID" runat="server" Text='<%# Eval("TaskId") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="TaskName" HeaderText="المهمة" />
                <asp:CommandField ShowSelectButton="true" SelectText="إنهاء المهمة" />
            </Columns>
        </asp:GridView>
    </asp:Panel>

    <asp:Panel ID="Panel3" runat="server" Visible="false">
        <h3>إنهاء المهمة</h3>
        <asp:HiddenField ID="hf_taskID" runat="server" />
        <p>الوقت المستغرق (ساعات:دقائق:ثوان) <input type="text" id="taskTime" value="00:00:00" /></p>
        <p>تعليقك <textarea id="taskComment"></textarea></p>
        <button type="button" onclick="finishTask()">إنهاء المهمة</button>
        <asp:Button ID="btnSave" runat="server" Text="حفظ" OnClick="btnSave_Click" style="display:none" />
        <script type="text/javascript">
            // the page method closes the task, then btnSave is posted to update the project and the evaluation
            function finishTask() {
                var time = document.getElementById('taskTime').value;
                if (!/^\d{1,2}:\d{2}:\d{2}$/.test(time)) { alert('أدخل الوقت بالشكل hh:mm:ss'); return; }
                var tk = { TaskId: parseInt(document.getElementById('<%= hf_taskID.ClientID %>').value, 10), Finish: true,
                    FinshTime: time, commentEmp: document.getElementById('taskComment').value };
                PageMethods.ExecuteTasks_Projects(tk, function () { document.getElementById('<%= btnSave.ClientID %>').click(); });
            }
        </script>
    </asp:Panel>
</asp:Content>
