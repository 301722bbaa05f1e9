/*
 * Returns a new WcfClientProvider for the requested contract on every call, with no caching.
 */
using System;

namespace MvcSample.DependencyInjection
{
    public class WcfClientFactory : IClientFactory
    {
        public IClientProvider GetClientProvider(Type contract)
        {
            return new WcfClientProvider(contract);
        }
    }
}
