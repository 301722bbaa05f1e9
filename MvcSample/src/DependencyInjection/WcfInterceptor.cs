/*
 * Forwards each intercepted call to a fresh WCF proxy for the method's declaring interface,
 * opening the provider before the call and closing it afterwards.
 */
using Castle.DynamicProxy;

namespace MvcSample.DependencyInjection
{
    public class WcfInterceptor : IInterceptor
    {
        private readonly IClientFactory clientFactory;

        public WcfInterceptor(IClientFactory clientFactory)
        {
            this.clientFactory = clientFactory;
        }

        public void Intercept(IInvocation invocation)
        {
            IClientProvider provider = clientFactory.GetClientProvider(invocation.Method.DeclaringType);
            provider.Open();
            // The method is invoked by reflection on the proxy with the original arguments, and
            // its result becomes the intercepted call's return value.
            invocation.ReturnValue = invocation.Method.Invoke(provider.GetProxy(), invocation.Arguments);
            provider.Close();
        }
    }
}
