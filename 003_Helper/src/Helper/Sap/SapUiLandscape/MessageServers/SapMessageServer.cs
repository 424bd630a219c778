/*
 * Message-server element of a SAP landscape. It fills Host, Port and RouterId from matching XML
 * attributes, ignores other attribute names, and resolves Router by id.
 */
using System;
using System.Xml.Linq;
using prilaTor.Helper.Sap.SapUiLandscape.Routers;

namespace prilaTor.Helper.Sap.SapUiLandscape.MessageServers
{
    public sealed class SapMessageServer : BaseSapLandscapeElement
    {
        internal SapMessageServer(SapLandscape landscape, XElement xml)
            : base(landscape, xml)
        {
        }

        public string Host { get; private set; }

        public int Port { get; private set; }

        public Guid RouterId { get; private set; }

        /// <summary>
        /// Looked up on each access rather than stored, so it reflects the current Routers list.
        /// </summary>
        public SapRouter Router => Landscape.Routers.Find(x => x.Uuid == RouterId);

        public string Address => $"{Host}:{Port}";

        protected override void ParseAttribute(XAttribute attribute)
        {
            if (MatchesName(attribute, "host"))
            {
                Host = attribute.Value;
            }
            else if (MatchesName(attribute, "port"))
            {
                // int.Parse throws on a non-numeric value, as Guid.Parse does on a malformed id;
                // if the attribute is absent, Port stays 0.
                Port = int.Parse(attribute.Value);
            }
            else if (MatchesName(attribute, "routerid"))
            {
                RouterId = Guid.Parse(attribute.Value);
            }
        }
    }
}
