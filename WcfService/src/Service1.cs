/*
 * Implements the product service contract by returning a fixed list of four products from both
 * operations, built in code without reading any data source.
 */
using System.Collections.Generic;
using SharedServiceInterfaces;
using System.ServiceModel;

namespace WcfService
{
    public class Service1 : IProductService
    {
        public IList<Product> GetProducts()
        {
            // A new list is built on each call, so a caller that changes the result does not
            // affect later calls.
            List<Product> products = new List<Product>();
            products.Add(new Product() { Name = "Product 1", Id = 1 });
            products.Add(new Product() { Name = "Product 2", Id = 2 });
            products.Add(new Product() { Name = "Product 3", Id = 3 });
            products.Add(new Product() { Name = "Product 4", Id = 4 });
            return products;
        }

        /// <summary>
        /// The category argument is never read, so any value, including null or empty, returns the
        /// same four products as GetProducts.
        /// </summary>
        public IList<Product> GetProductsByCategory(string category)
        {
            List<Product> products = new List<Product>();
            products.Add(new Product() { Name = "Product 1", Id = 1 });
            products.Add(new Product() { Name = "Product 2", Id = 2 });
            products.Add(new Product() { Name = "Product 3", Id = 3 });
            products.Add(new Product() { Name = "Product 4", Id = 4 });
            return products;
        }
    }
}
