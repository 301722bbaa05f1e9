/*
 * Registers the Windsor components that turn IProductService calls into WCF client calls and let
 * MVC resolve ProductController.
 */
using Castle.Core;
using Castle.DynamicProxy;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using MvcSample.Controllers;
using SharedServiceInterfaces;

namespace MvcSample.DependencyInjection
{
    public class WcfInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // IProductService has no implementation type, so Windsor builds an interface proxy
            // whose calls all go to the interceptor named "wcf". ProductController is transient,
            // so each resolve gets a new instance.
            container.Register(
                Component.For<IInterceptor>().ImplementedBy<WcfInterceptor>().Named("wcf"),
                Component.For<IProductService>().Interceptors(InterceptorReference.ForKey("wcf")).Anywhere,
                Component.For<IClientFactory>().ImplementedBy<WcfClientFactory>(),
                Component.For<ProductController>().LifestyleTransient());
        }
    }
}
