/*
 * Hosts Service1 in-process on the address of the first configured client endpoint. It then
 * resolves IProductService through WcfInstaller, so each call travels over WCF via WcfInterceptor,
 * and checks that both operations return the same four products.
 */
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using FluentAssertions;
using Castle.Windsor;
using MvcSample.DependencyInjection;
using SharedServiceInterfaces;
using WcfService;

namespace DependencyInjectionUnitTests
{
    [TestClass]
    public class WcfServiceTest
    {
        [TestMethod]
        public void Can_get_products_from_the_running_service_through_the_proxy()
        {
            ClientSection client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            ServiceHost host = new ServiceHost(typeof(Service1));
            // Reusing the client's configured address lets the proxy resolved below reach this
            // in-process host.
            host.AddServiceEndpoint(typeof(IProductService), new BasicHttpBinding(), client.Endpoints[0].Address);
            host.Open();
            try
            {
                // The resolved component has no implementation of its own; WcfInterceptor forwards
                // each call to a WCF proxy.
                IProductService service = new WindsorContainer().Install(new WcfInstaller()).Resolve<IProductService>();
                string[] expected = { "1 Product 1", "2 Product 2", "3 Product 3", "4 Product 4" };

                service.GetProducts().Select(p => p.Id + " " + p.Name).Should().Equal(expected);
                service.GetProductsByCategory("category").Select(p => p.Id + " " + p.Name).Should().Equal(expected);
            }
            finally
            {
                // Closing in finally frees the listening address even when an assertion fails.
                host.Close();
            }
        }
    }
}
