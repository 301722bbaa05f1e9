/*
 * Renders the product list view from IProductService, which Windsor injects through the
 * constructor when WindsorControllerFactory resolves this transient controller.
 */
using System.Web.Mvc;
using SharedServiceInterfaces;

namespace MvcSample.Controllers
{
    public class ProductController : Controller
    {
        private readonly IProductService productService;

        public ProductController(IProductService productService)
        {
            this.productService = productService;
        }

        public ViewResult ProductList()
        {
            return View(productService.GetProducts());
        }
    }
}
