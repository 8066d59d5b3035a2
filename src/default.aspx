<%-- The site's root. Mono sends a sign-in without ReturnUrl to the root's default page instead of the forms defaultUrl: on to the home page. --%>
<%@ Page Language="C#" %>
<% Response.Redirect("~/Pages/default.aspx"); %>
