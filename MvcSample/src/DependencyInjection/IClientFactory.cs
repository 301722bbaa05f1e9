/*
 * Abstracts creation of a client provider for a contract type, so WcfInterceptor can obtain
 * proxies.
 */
using System;

namespace MvcSample.DependencyInjection
{
    public interface IClientFactory
    {
        IClientProvider GetClientProvider(Type contract);
    }
}
