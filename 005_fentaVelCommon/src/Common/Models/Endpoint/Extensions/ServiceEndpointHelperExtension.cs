using System.ServiceModel;
using System.ServiceModel.Channels;
using fentaVel.Common.Models.Endpoint.Helper;
using fentaVel.Common.Models.Endpoint.Interfaces;

namespace fentaVel.Common.Models.Endpoint.Extensions
{
    /// <summary>
    /// Utility extensions for <see cref="IServiceEndpointSnapshot"/> to work directly with WCF
    /// </summary>
    public static class ServiceEndpointHelperExtension
    {
        /// <summary>
        /// Create the corresponding <see cref="Binding"/> for a <see cref="IServiceEndpointSnapshot"/>
        /// </summary>
        public static Binding CreateBinding(this IServiceEndpointSnapshot serviceEndpoint, int maxBufferPoolSize = 524288)
        {
            return ServiceEndpointHelper.CreateBinding(serviceEndpoint, maxBufferPoolSize);
        }

        /// <summary>
        /// Create the corrsponding <see cref="EndpointAddress"/> for Messaging service using a <see cref="IServiceEndpointSnapshot"/>
        /// </summary>
        public static EndpointAddress CreateMessagingEndpointAddress(this IServiceEndpointSnapshot serviceEndpoint)
        {
            return ServiceEndpointHelper.CreateMessagingEndpointAddress(serviceEndpoint);
        }

        /// <summary>
        /// Create the corrsponding <see cref="EndpointAddress"/> for API service using a <see cref="IServiceEndpointSnapshot"/>
        /// </summary>
        public static EndpointAddress CreateApiEndpointAddress(this IServiceEndpointSnapshot serviceEndpoint)
        {
            return ServiceEndpointHelper.CreateApiEndpointAddress(serviceEndpoint);
        }
    }
}
