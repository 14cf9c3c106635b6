<%@ Application Inherits="Alritra.Web.Global" %>
