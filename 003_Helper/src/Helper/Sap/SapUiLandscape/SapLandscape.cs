/*
 * Loads the landscape XML and builds all element objects eagerly in the constructor. The Routers,
 * Messageservers and Services sections are read from fixed child elements of the root, and names
 * are matched case-sensitively. An absent section gives an empty list. Services are created by
 * SapServiceParser.Load, and null results are dropped. The only way to create an instance is
 * Load(path).
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using prilaTor.Helper.Sap.SapUiLandscape.MessageServers;
using prilaTor.Helper.Sap.SapUiLandscape.Parser;
using prilaTor.Helper.Sap.SapUiLandscape.Routers;
using prilaTor.Helper.Sap.SapUiLandscape.Services;

namespace prilaTor.Helper.Sap.SapUiLandscape
{
    /// <summary>
    /// The SAP UI landscape file (SAPUILandscape.xml): its routers, message servers and services.
    /// </summary>
    public sealed class SapLandscape
    {
        private SapLandscape(XDocument document)
        {
            var root = document.Root ?? throw new XmlException("landscape file has no root element");

            // Each element receives this landscape while it is still being built. While routers
            // and message servers are constructed, Services is still null.
            Routers = root.Element("Routers")?.Elements("Router").Select(x => new SapRouter(this, x)).ToList() ?? new List<SapRouter>();
            MessageServers = root.Element("Messageservers")?.Elements("Messageserver").Select(x => new SapMessageServer(this, x)).ToList() ?? new List<SapMessageServer>();
            // a reference to a missing service yields null
            Services = root.Element("Services")?.Elements("Service").Select(x => SapServiceParser.Load(this, x)).Where(x => x != null).ToList() ?? new List<BaseSapService>();
        }

        public static SapLandscape Load(string path)
        {
            return new SapLandscape(XDocument.Load(path));
        }

        public List<SapRouter> Routers { get; }

        public List<SapMessageServer> MessageServers { get; }

        public List<BaseSapService> Services { get; }
    }
}
