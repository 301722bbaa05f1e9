/*
 * Wraps a proxy's lifetime: WcfInterceptor calls Open, then GetProxy, then Close.
 */
namespace MvcSample.DependencyInjection
{
    public interface IClientProvider
    {
        object GetProxy();
        void Open();
        void Close();
    }
}
