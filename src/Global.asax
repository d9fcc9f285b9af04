<%@ Application Inherits="Mvc2Application.MvcApplication" %>
