<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<Mvc2Application.Models.OrderSearchModel>" %>
<% using (Html.BeginForm("SearchResults", "Home")) { %>
Ship name <%= Html.TextBoxFor(m => m.ShipName) %>
Customer <%= Html.DropDownListFor(m => m.CustomerId, Model.Customers, "") %>
<input type="submit" value="Search" />
<% } %>
