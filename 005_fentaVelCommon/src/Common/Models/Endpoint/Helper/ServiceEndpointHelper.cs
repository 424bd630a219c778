/*
 * Turns an endpoint snapshot into WCF net.tcp settings: one binding and two addresses, one per
 * port. Each method throws ArgumentException when the snapshot is null. The binding shares one TCP
 * port only when the API and messaging ports are equal. Transport security is switched on only for
 * the Transport case.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using fentaVel.Common.Models.Endpoint.Interfaces;

namespace fentaVel.Common.Models.Endpoint.Helper
{
    public static class ServiceEndpointHelper
    {
        /// <summary>
        /// Create the corresponding <see cref="Binding"/> for a <see cref="IServiceEndpointSnapshot"/>
        /// </summary>
        public static Binding CreateBinding(IServiceEndpointSnapshot serviceEndpoint, int maxBufferPoolSize = 524288)
        {
            if(serviceEndpoint == null)
            {
                throw new ArgumentException(nameof(serviceEndpoint));
            }

            // Security starts off. Message size and reader quotas are raised to Int32.MaxValue,
            // and all four timeouts are ten minutes. The buffer pool size comes from the caller
            // and defaults to 524288.
            var binding = new NetTcpBinding
            {
                Security = { Mode = SecurityMode.None },
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferPoolSize = maxBufferPoolSize,
                ReaderQuotas = { MaxArrayLength = Int32.MaxValue, MaxStringContentLength = Int32.MaxValue },
                SendTimeout = TimeSpan.FromMinutes(10.0),
                ReceiveTimeout = TimeSpan.FromMinutes(10.0),
                OpenTimeout = TimeSpan.FromMinutes(10.0),
                CloseTimeout = TimeSpan.FromMinutes(10.0),
            };

            // With 1588 and 1588 the result is true and both services listen on one port, told
            // apart by their paths. With 1588 and 1589 the result is false.
            binding.PortSharingEnabled = serviceEndpoint.ApiPort == serviceEndpoint.MessagingPort;

            // Any value other than the two cases below keeps SecurityMode.None.
            switch (serviceEndpoint.ConnectionSecurity)
            {
                case EServiceConnectionSecurity.None:
                    // Default settings are sufficient.
                    break;
                case EServiceConnectionSecurity.Transport:
                    binding.Security.Mode = SecurityMode.Transport;
                    // The channel is protected at transport level, but clients present no
                    // credential.
                    binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;
                    break;
            }

            return binding;
        }

        /// <summary>
        /// Create the corrsponding <see cref="EndpointAddress"/> for Messaging service using a <see cref="IServiceEndpointSnapshot"/>
        /// </summary>
        public static EndpointAddress CreateMessagingEndpointAddress(IServiceEndpointSnapshot serviceEndpoint)
        {
            if (serviceEndpoint == null)
            {
                throw new ArgumentException(nameof(serviceEndpoint));
            }

            return new EndpointAddress(new Uri($"net.tcp://{serviceEndpoint.Host}:{serviceEndpoint.MessagingPort}/fentaVelMessaging"));
        }

        /// <summary>
        /// Create the corrsponding <see cref="EndpointAddress"/> for API service using a <see cref="IServiceEndpointSnapshot"/>
        /// </summary>
        public static EndpointAddress CreateApiEndpointAddress(IServiceEndpointSnapshot serviceEndpoint)
        {
            if (serviceEndpoint == null)
            {
                throw new ArgumentException(nameof(serviceEndpoint));
            }

            // Same form as the messaging address, but with ApiPort and the fentaVelServices path.
            return new EndpointAddress(new Uri($"net.tcp://{serviceEndpoint.Host}:{serviceEndpoint.ApiPort}/fentaVelServices"));
        }
    }
}
