using System;
using fentaVel.Common.Models.Base;
using fentaVel.Common.Models.Endpoint.Interfaces;
using fentaVel.Common.Models.Endpoint.Validators;

namespace fentaVel.Common.Models.Endpoint
{
    /// <summary>
    /// Factory to create types of <see cref="IServiceEndpoint"/>
    /// </summary>
    public static class ServiceEndpointFactory
    {
        /// <summary>
        /// The version of this object.
        /// Any changes to this object must increment this version.
        /// </summary>
        public const int Version = 1;

        /// <summary>
        /// Returns the default service as mutable object
        /// </summary>
        public static IServiceEndpoint DefaultAsMutable()
        {
            /* Set endpoint to sensible default values (e.g local service works immediately) */
            var endpoint = new ServiceEndpointImpl
            {
                ConnectionSecurity = EServiceConnectionSecurity.None,
                Host = "localhost",
                ApiPort = 1588,
                MessagingPort = 1589,
                DisableRevocationListCheck = false
            };

            return endpoint;
        }

        /// <summary>
        /// Returns the default service as immutable object
        /// </summary>
        public static IServiceEndpointSnapshot Default()
        {
            return DefaultAsMutable().ToImmutable();
        }

        /// <summary>
        /// Create a new instance of <see cref="IServiceEndpoint"/>
        /// This uses a random <see cref="Guid"/> to which rows can be uniquely identified in other objects which contains an identifier
        /// </summary>
        public static IServiceEndpoint ServiceEndpoint()
        {
            return new ServiceEndpointImpl(Guid.NewGuid());
        }

        /// <summary>
        /// Create a new instance of <see cref="IServiceEndpoint"/> using a specific <see cref="Guid"/>.
        /// This variant is specific for tracking <see cref="IServiceEndpoint"/> across different objects and by different providers.
        /// This allows <see cref="IServiceEndpoint"/> created by differents clients to be fully comparable.
        /// </summary>
        /// <param name="objectId">Required external identifier (same name as parent to identify relationship/subset)</param>
        public static IServiceEndpoint ServiceEndpoint(Guid objectId)
        {
            return new ServiceEndpointImpl(objectId);
        }

        private sealed class ServiceEndpointImpl : BaseValidatableObject, IServiceEndpoint
        {
            private string _host;

            public ServiceEndpointImpl(Guid objectId) : base(objectId)
            {
                ConnectionSecurity = EServiceConnectionSecurity.None;
                Host = "localhost";
                ApiPort = 1588;
                MessagingPort = 1589;
                DisableRevocationListCheck = false;
            }

            public ServiceEndpointImpl() : this(Guid.NewGuid()) { }

            public ServiceEndpointImpl(IServiceEndpointSnapshot immutableObject) : base(immutableObject)
            {
                ConnectionSecurity = immutableObject.ConnectionSecurity;
                Host = immutableObject.Host;
                ApiPort = immutableObject.ApiPort;
                MessagingPort = immutableObject.MessagingPort;
                DisableRevocationListCheck = immutableObject.DisableRevocationListCheck;
            }

            public EServiceConnectionSecurity ConnectionSecurity { get; set; }

            public string Host
            {
                get => _host;
                set => _host = value?.Trim();
            }

            public int ApiPort { get; set; }

            public int MessagingPort { get; set; }

            public bool DisableRevocationListCheck { get; set; }

            public override void Validate()
            {
                ServiceEndpointValidator.Validate(this);
            }

            public IServiceEndpointSnapshot ToImmutable()
            {
                Validate();
                return new ServiceEndpointSnapshotImpl(this);
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IServiceEndpoint);
            }

            public bool Equals(IServiceEndpoint obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return nameof(IServiceEndpoint) + "["
                    + $"{nameof(ObjectId)}={ObjectId},"
                    + $"{nameof(ConnectionSecurity)}={ConnectionSecurity},"
                    + $"Host={Host},"
                    + $"{nameof(ApiPort)}={ApiPort},"
                    + $"{nameof(MessagingPort)}={MessagingPort},"
                    + $"{nameof(DisableRevocationListCheck)}={DisableRevocationListCheck},"
                    + "]";
            }
        }

        private sealed class ServiceEndpointSnapshotImpl : BaseValidatableObjectSnapshot, IServiceEndpointSnapshot
        {
            public ServiceEndpointSnapshotImpl(IServiceEndpoint obj) : base(obj)
            {
                ConnectionSecurity = obj.ConnectionSecurity;
                Host = obj.Host;
                ApiPort = obj.ApiPort;
                MessagingPort = obj.MessagingPort;
                DisableRevocationListCheck = obj.DisableRevocationListCheck;
            }

            public EServiceConnectionSecurity ConnectionSecurity { get; }

            public string Host { get; }

            public int ApiPort { get; }

            public int MessagingPort { get; }

            public bool DisableRevocationListCheck { get; }

            public IServiceEndpoint ToMutableObject()
            {
                return new ServiceEndpointImpl(this);
            }

            public bool IsContentEqualWith(IServiceEndpointSnapshot other)
            {
                return other != null && ObjectId.Equals(other.ObjectId)
                    && ConnectionSecurity.Equals(other.ConnectionSecurity)
                    && Host.Equals(other.Host)
                    && ApiPort == other.ApiPort
                    && MessagingPort == other.MessagingPort
                    && DisableRevocationListCheck == other.DisableRevocationListCheck;
            }

            public override bool Equals(object obj)
            {
                return obj != null && Equals(obj as IServiceEndpointSnapshot);
            }

            public bool Equals(IServiceEndpointSnapshot obj)
            {
                return obj != null && ObjectId.Equals(obj.ObjectId);
            }

            public override int GetHashCode()
            {
                return ObjectId.GetHashCode();
            }

            public override string ToString()
            {
                return nameof(IServiceEndpointSnapshot) + "["
                    + $"{nameof(ObjectId)}={ObjectId},"
                    + $"{nameof(ConnectionSecurity)}={ConnectionSecurity},"
                    + $"Host={Host},"
                    + $"{nameof(ApiPort)}={ApiPort},"
                    + $"{nameof(MessagingPort)}={MessagingPort},"
                    + $"{nameof(DisableRevocationListCheck)}={DisableRevocationListCheck}"
                    + "]";
            }
        }
    }
}
