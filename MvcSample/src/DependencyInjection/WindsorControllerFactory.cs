/*
 * Lets ASP.NET MVC obtain controllers from the Windsor container rather than creating them itself,
 * and hands each controller back to the container when MVC releases it.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using Castle.Windsor;

namespace MvcSample.DependencyInjection
{
    public class WindsorControllerFactory : DefaultControllerFactory
    {
        private readonly IWindsorContainer container;

        public WindsorControllerFactory(IWindsorContainer container)
        {
            this.container = container;
        }

        protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType)
        {
            // A null type means no controller matched the request; the base class handles that
            // case, normally with a 404 error.
            if (controllerType == null)
            {
                return base.GetControllerInstance(requestContext, controllerType);
            }
            return (IController)container.Resolve(controllerType);
        }

        public override void ReleaseController(IController controller)
        {
            // Releasing lets Windsor dispose the transient controller and its tracked
            // dependencies.
            container.Release(controller);
        }
    }
}
