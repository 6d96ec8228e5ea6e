<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TimePunch>" %>
<!DOCTYPE html>
<html>
<head><title>Time punch</title></head>
<body>
    <% using (Html.BeginForm()) { %>
        <%: Html.EditorForModel() %>
        <input type="submit" value="Save" />
    <% } %>
</body>
</html>
