/*
 * Converts service endpoint snapshots to and from a ServiceEndpoints element that holds one
 * ServiceEndpoint child per endpoint. Reading checks the root name and maps each child through
 * DeserializeServiceEndpoint. That method builds a mutable endpoint from the factory by ObjectId,
 * fills it from named child elements and returns its immutable form. Writing puts a Version
 * attribute of 1 on the root and writes each snapshot with the same element names the reader looks
 * up, so both directions must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Models.Endpoint;
using fentaVel.Common.Models.Endpoint.Interfaces;

namespace fentaVel.Common.XmlParser
{
    public static class ServiceEndpointXmlParser
    {
        public const string VersionAttribute = "Version";
        public const string ObjectIdElement = "ObjectId";
        public const string RootNodeElement = "ServiceEndpoints";
        public const string ServiceEndpointElement = "ServiceEndpoint";
        private const string HostElement = "Host";
        private const string ConnectionSecurityElement = "ConnectionSecurity";
        private const string ApiPortElement = "ApiPort";
        private const string MessagingPortElement = "MessagingPort";
        private const string DisableRevocationListCheckElement = "DisableRevocationListCheck";

        #region Deserialize

        /// <summary>
        /// Creates a list of <see cref="IServiceEndpointSnapshot"/> from a element with node name <see cref="RootNodeElement"/>.
        /// </summary>
        /// <param name="serviceEndpointsElement"></param>
        /// <returns></returns>
        public static IEnumerable<IServiceEndpointSnapshot> DeserializeServiceEndpoints(XElement serviceEndpointsElement)
        {
            XmlHelper.CheckNotNullAndEqualsName(serviceEndpointsElement, RootNodeElement);

            // Only direct children named ServiceEndpoint are taken and other children are ignored,
            // so a root with no such children gives an empty list.
            var serviceEndpoints = serviceEndpointsElement.Elements(ServiceEndpointElement);
            var result = new List<IServiceEndpointSnapshot>();

            // AddRange runs the lazy Select at once, so a malformed endpoint throws inside this
            // call rather than later while the caller enumerates.
            result.AddRange(serviceEndpoints.Select(DeserializeServiceEndpoint));

            return result;
        }

        private static IServiceEndpointSnapshot DeserializeServiceEndpoint(XElement serviceEndpointElement)
        {
            XmlHelper.CheckNotNullAndEqualsName(serviceEndpointElement, ServiceEndpointElement);

            // The ObjectId is given to the factory when the endpoint is created, not assigned
            // afterwards, so the endpoint keeps its identity across a round trip.
            var result = ServiceEndpointFactory.ServiceEndpoint(serviceEndpointElement.GetUniqueElement(ObjectIdElement).TextAsGuid());

            result.Host = serviceEndpointElement.GetUniqueElement(HostElement).TextAsString();
            // This reads back the text that AsString writes in SerializeServiceEndpoint, so both
            // must use the same enum spelling.
            result.ConnectionSecurity = serviceEndpointElement.GetUniqueElement(ConnectionSecurityElement).TextAsString().FromStringUnsafe<EServiceConnectionSecurity>(false);
            result.ApiPort = serviceEndpointElement.GetUniqueElement(ApiPortElement).TextAsInt32();
            result.MessagingPort = serviceEndpointElement.GetUniqueElement(MessagingPortElement).TextAsInt32();
            result.DisableRevocationListCheck = serviceEndpointElement.GetUniqueElement(DisableRevocationListCheckElement).TextAsBool();

            // The mutable builder stays local, and callers receive only the immutable snapshot.
            return result.ToImmutable();
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Creates a <see cref="XElement"/> named <see cref="RootNodeElement"/> from a list of <see cref="IServiceEndpointSnapshot"/>.
        /// </summary>
        /// <param name="serviceEndpoints"></param>
        /// <returns></returns>
        public static XElement SerializeServiceEndpoints(IEnumerable<IServiceEndpointSnapshot> serviceEndpoints)
        {
            // A null list throws ArgumentException. An empty list gives a root that has only the
            // Version attribute.
            if (serviceEndpoints == null)
            {
                throw new ArgumentException();
            }

            var result = new XElement(RootNodeElement);

            // The version is written as the text "1", and DeserializeServiceEndpoints does not
            // read it.
            result.Add(new XAttribute(VersionAttribute, 1));

            foreach (var serviceEndpoint in serviceEndpoints)
            {
                result.Add(SerializeServiceEndpoint(serviceEndpoint));
            }

            return result;
        }

        public static XElement SerializeServiceEndpoint(IServiceEndpointSnapshot serviceEndpoint)
        {
            if (serviceEndpoint == null)
            {
                throw new ArgumentException();
            }

            var result = new XElement(ServiceEndpointElement);

            result.Add(new XElement(ObjectIdElement, serviceEndpoint.ObjectId));
            result.Add(new XElement(HostElement, serviceEndpoint.Host));
            // The enum is written as its string form, which DeserializeServiceEndpoint parses
            // back.
            result.Add(new XElement(ConnectionSecurityElement, serviceEndpoint.ConnectionSecurity.AsString()));
            result.Add(new XElement(ApiPortElement, serviceEndpoint.ApiPort));
            // The ports are written as integer text, which TextAsInt32 parses on reading.
            result.Add(new XElement(MessagingPortElement, serviceEndpoint.MessagingPort));
            result.Add(new XElement(DisableRevocationListCheckElement, serviceEndpoint.DisableRevocationListCheck));

            return result;
        }

        #endregion
    }
}
