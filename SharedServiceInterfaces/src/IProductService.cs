/*
 * WCF service contract exposing two operations that return product lists, one filtered by a
 * category string.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace SharedServiceInterfaces
{
    [ServiceContract]
    public interface IProductService
    {
        [OperationContract]
        IList<Product> GetProducts();
        [OperationContract]
        IList<Product> GetProductsByCategory(string category);
    }
}
