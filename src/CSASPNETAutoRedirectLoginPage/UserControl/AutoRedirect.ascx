<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AutoRedirect.ascx.cs" Inherits="CSASPNETAutoRedirectLoginPage.UserControl.AutoRedirect" %>
<p>تنتهي الجلسة بعد <span id="sessionCountdown"></span></p>
<script type="text/javascript">
    (function () {
        var loginDate = '<%= LoginDate %>', expressDate = '<%= ExpressDate %>';
        var end = new Date().getTime() + (Date.parse(expressDate.replace(' ', 'T')) - Date.parse(loginDate.replace(' ', 'T')));
        function tick() {
            var left = Math.round((end - new Date().getTime()) / 1000);
            if (left <= 0) {
                window.location.href = '<%= ResolveUrl("~/Login/Log_In.aspx") %>';
                return;
            }
            document.getElementById('sessionCountdown').innerHTML = Math.floor(left / 60) + ':' + (left % 60 < 10 ? '0' : '') + left % 60;
            setTimeout(tick, 1000);
        }
        tick();
    })();
</script>
