<%@ Application Inherits="IxreLin.Domain.MvcApplication" Language="C#" %>
