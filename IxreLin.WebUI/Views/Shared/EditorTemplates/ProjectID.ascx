<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<int>" %>
<%: Html.DropDownList("", new SelectList((List<Project>)ViewData["Projects"], "ProjectID", "ProjectDescription", Model)) %>
