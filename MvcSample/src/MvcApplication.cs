/*
 * At application start, builds the Windsor container, installs it as MVC's controller factory and
 * maps the default route.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Castle.Windsor;
using MvcSample.DependencyInjection;

namespace MvcSample
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            IWindsorContainer container = new WindsorContainer().Install(new WcfInstaller());
            ControllerBuilder.Current.SetControllerFactory(new WindsorControllerFactory(container));
            // The route has no default controller or action, so both must appear in the URL; for
            // example "/Product/ProductList" reaches ProductController.ProductList.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
        }
    }
}
