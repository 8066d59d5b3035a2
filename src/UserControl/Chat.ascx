<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Chat.ascx.cs" Inherits="Dorvivo.UserControl.Chat" %>
<%
    // the signed-in account, as the login and the app's master keep it in the session (also on postbacks)
    var chatEmployee = Session["user"] as Dorvivo.Model.Employee;
    var chatCompany = Session["user"] as Dorvivo.Model.Company;
    int chatEmp = 0, chatCom = 0, chatSender = 0;
    if (chatEmployee != null) { chatEmp = chatEmployee.id; chatCom = chatEmployee.CompanyID; chatSender = chatEmployee.id; }
    else if (chatCompany != null) { chatCom = chatCompany.CompanyID; chatSender = chatCompany.CompanyID; }
%>
<div id="chat">
    <h3>المحادثة</h3>
    <div id="chatMessages"></div>
    <input type="text" id="chatText" />
    <button type="button" onclick="chatSend()">إرسال</button>
</div>
<script type="text/javascript">
    var chatEmp = <%= chatEmp %>, chatCom = <%= chatCom %>, chatSender = <%= chatSender %>;
    function chatPost(method, body, done) {
        var x = new XMLHttpRequest();
        x.open('POST', '<%= ResolveUrl("~/TelviniaWebServices.asmx/") %>' + method, true);
        x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
        x.onreadystatechange = function () { if (x.readyState == 4 && x.status == 200) done(x.responseText); };
        x.send(JSON.stringify(body));
    }
    // GetChat writes its list itself, ahead of the service's own {"d":null}
    function chatLoad() {
        if (!chatEmp || !chatCom) return;
        chatPost('GetChat', { empID: chatEmp, CompanyID: chatCom }, function (text) {
            var list = JSON.parse(text.substring(0, text.lastIndexOf(']') + 1)), box = document.getElementById('chatMessages');
            box.innerHTML = '';
            for (var i = 0; i < list.length; i++) {
                var p = document.createElement('p');
                p.textContent = list[i].sentDate + ' ' + list[i].sentTime + ' ' + (list[i].Sender == chatSender ? 'أنا' : 'الطرف الآخر') + ': ' + list[i].message;
                box.appendChild(p);
            }
        });
    }
    function chatSend() {
        var text = document.getElementById('chatText'), d = new Date();
        if (!chatEmp || !chatCom || !text.value) return;
        var chat = { EmpID: chatEmp, CompanyID: chatCom, SenderID: chatSender, message: text.value,
            sentTime: d.toTimeString().substring(0, 8), sentDate: d.getFullYear() + '-' + (d.getMonth() + 1) + '-' + d.getDate() };
        chatPost('SendChat', { chat: chat }, function () { text.value = ''; chatLoad(); });
    }
    // the company picks the employee to talk to from the list of its employees
    function chatSetEmp(id) { chatEmp = id; chatLoad(); }
    chatLoad();
    setInterval(chatLoad, 5000);
</script>
