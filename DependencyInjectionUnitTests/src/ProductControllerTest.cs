/*
 * Checks that ProductController.ProductList takes its products from the injected IProductService
 * and exposes them as the result's model.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Moq;
using FluentAssertions;
using SharedServiceInterfaces;
using MvcSample.Controllers;

namespace DependencyInjectionUnitTests
{
    [TestClass]
    public class ProductControllerTest
    {
        [TestMethod]
        public void Can_get_list_of_products_from_service()
        {
            IList<Product> expectedProds = new List<Product>();

            var mockProductService = new Mock<IProductService>();
            mockProductService.Setup(x => x.GetProducts()).Returns(expectedProds);

            var controller = new ProductController(mockProductService.Object);
            var result = controller.ProductList();

            // The as cast yields null if the model is not an IList<Product>, which fails the
            // comparison below; because expectedProds is empty, any empty model list also passes.
            IList<Product> products = result.Model as IList<Product>;


            expectedProds.Should().Equal(products);
        }
    }
}
