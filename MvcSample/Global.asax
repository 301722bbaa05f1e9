<%@ Application Inherits="MvcSample.MvcApplication" %>
