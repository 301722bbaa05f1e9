<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.IList<SharedServiceInterfaces.Product>>" %>
<html>
<body>
    <ul>
    <% foreach (SharedServiceInterfaces.Product product in Model) { %>
        <li><%: product.Id %> <%: product.Name %></li>
    <% } %>
    </ul>
</body>
</html>
