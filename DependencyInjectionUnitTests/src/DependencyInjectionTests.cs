/*
 * Builds a Windsor container where IProductService is registered with no implementation type, only
 * the "wcf" interceptor, next to a mocked IClientFactory that hands out a mocked provider whose
 * GetProxy returns a mocked service. Each test resolves the service, calls it, and checks through
 * the mocks that the call reached the mocked service and its return value came back.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Moq;
using FluentAssertions;
using Castle.Windsor;
using Castle.MicroKernel.Registration;
using Castle.Core;
using MvcSample.DependencyInjection;
using SharedServiceInterfaces;

namespace DependencyInjectionUnitTests
{
    [TestClass]
    public class DependencyInjectionTests
    {
        /// <summary>
        /// MSTest creates a new class instance for each test, so these mocks and the calls they
        /// record start fresh in every test.
        /// </summary>
        Mock<IClientFactory> mockClientFactory = new Mock<IClientFactory>();
        Mock<IClientProvider> mockProvider = new Mock<IClientProvider>();
        Mock<IProductService> mockService = new Mock<IProductService>();

        private WindsorContainer container;

        [TestInitialize]
        public void Init()
        {
            // create the container
            container = new WindsorContainer();

            // add the WcfInterceptor
            container.Register(
                Component.For<Castle.DynamicProxy.IInterceptor>()
                    .ImplementedBy<WcfInterceptor>()
                    .Named("wcf"));

            // configure Castle to intercept calls to IProductService
            container.Register(Component.For<IProductService>().Interceptors(
                InterceptorReference.ForKey("wcf")).Anywhere);

            // mock up the system under test
            mockProvider.Setup(x => x.GetProxy()).Returns(mockService.Object);
            // The factory returns the mocked provider only when the argument is exactly
            // typeof(IProductService).
            mockClientFactory.Setup(x => x.GetClientProvider(typeof(IProductService))).Returns(
                mockProvider.Object);

            // The factory method gives Windsor the existing mock object, so the container serves
            // the same instance whose setup was made above.
            container.Register(
                Component.For<IClientFactory>().UsingFactoryMethod<IClientFactory>(() => mockClientFactory.Object));
        }

        [TestMethod]
        public void Can_generate_proxy_for_a_service()
        {
            IProductService service = container.Resolve<IProductService>();

            service.GetProducts();

            mockService.Verify(x => x.GetProducts(), Times.Once());
            // Times.Once means one call through the resolved service must open the provider once
            // and close it once.
            mockProvider.Verify(x => x.Open(), Times.Once());
            mockProvider.Verify(x => x.Close(), Times.Once());
        }

        [TestMethod]
        public void Can_call_service_method_with_an_argument()
        {
            IProductService service = container.Resolve<IProductService>();

            service.GetProductsByCategory("category");

            mockService.Verify(x => x.GetProductsByCategory("category"), Times.Once());
            mockProvider.Verify(x => x.Open(), Times.Once());
            mockProvider.Verify(x => x.Close(), Times.Once());
        }

        [TestMethod]
        public void Can_correctly_assign_a_return_value()
        {
            List<Product> expected = new List<Product> { new Product() };

            // Moq applies this setup when the call arrives, so it only has to come before
            // GetProducts is called, not before Resolve.
            mockService.Setup(x => x.GetProducts()).Returns(expected);

            IProductService service = container.Resolve<IProductService>();

            IList<Product> results = service.GetProducts();

            // Equal compares elements in order, so this checks that the forwarded call's return
            // value reaches the caller.
            results.Should().Equal(expected);
        }
    }
}
