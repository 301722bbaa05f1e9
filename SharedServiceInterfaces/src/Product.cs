/*
 * Product record returned by the service operations: an integer id plus a name.
 */
using System.ServiceModel;

namespace SharedServiceInterfaces
{
    public class Product
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
