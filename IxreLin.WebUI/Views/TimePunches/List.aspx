<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<IList<TimePunch>>" %>
<% var projects = (List<Project>)ViewData["Projects"]; %>
<!DOCTYPE html>
<html>
<head><title>Time punches</title></head>
<body>
    <table>
        <tr><th>ID</th><th>Employee</th><th>Date</th><th>Project</th><th>Work</th><th>Hours</th></tr>
        <% foreach (var timePunch in Model) { %>
        <tr>
            <td><%: Html.ActionLink(timePunch.TimePunchID.ToString(), "Edit", new { id = timePunch.TimePunchID }) %></td>
            <td><%: timePunch.EmployeeID %></td>
            <td><%: timePunch.PunchDate %></td>
            <td><%: projects.Where(p => p.ProjectID == timePunch.ProjectID).Select(p => p.ProjectDescription).FirstOrDefault() %></td>
            <td><%: timePunch.WorkDescription %></td>
            <td><%: timePunch.Hours %></td>
            <td><% using (Html.BeginForm("Delete", "TimePunches", new { id = timePunch.TimePunchID })) { %><input type="submit" value="Delete" /><% } %></td>
        </tr>
        <% } %>
    </table>
    <%: Html.ActionLink("New time punch", "Edit", new { id = 0 }) %>
    <% for (int page = 1; page <= ((PagingInfo)ViewData["PagingInfo"]).TotalPages; page++) { %>
        <%: Html.ActionLink(page.ToString(), "List", new { page }) %>
    <% } %>
</body>
</html>
