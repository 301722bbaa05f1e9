/*
 * Creates a WCF channel factory for a contract type known only at run time. Open makes and opens a
 * channel, and Close shuts the channel and then the factory, so Open must come first.
 */
using System;
using System.ServiceModel;

namespace MvcSample.DependencyInjection
{
    /// <summary>
    /// A WCF client for one contract, whose endpoint is the configuration's client endpoint for it.
    /// </summary>
    public class WcfClientProvider : IClientProvider
    {
        private readonly ChannelFactory factory;
        private ICommunicationObject channel;

        public WcfClientProvider(Type contract)
        {
            factory = (ChannelFactory)Activator.CreateInstance(typeof(ChannelFactory<>).MakeGenericType(contract), "*");
        }

        public object GetProxy()
        {
            // Null until Open runs.
            return channel;
        }

        public void Open()
        {
            // Selects the parameterless CreateChannel overload by reflection.
            channel = (ICommunicationObject)factory.GetType().GetMethod("CreateChannel", Type.EmptyTypes).Invoke(factory, null);
            channel.Open();
        }

        public void Close()
        {
            channel.Close();
            factory.Close();
        }
    }
}
