/*
 * Builds the service object for a landscape Service element from its type attribute, which is
 * parsed case-insensitively into ESapServiceType. Each type maps to one service class, and several
 * URL-based types share SapUrlOnlyService. A Reference element is resolved by copying the sibling
 * Service whose uuid matches its link, overlaying the referencing element's attributes, and
 * passing the copy through Load again.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using prilaTor.Helper.Sap.SapUiLandscape.Services;

namespace prilaTor.Helper.Sap.SapUiLandscape.Parser
{
    internal static class SapServiceParser
    {
        internal static BaseSapService Load(SapLandscape landscape, XElement xml)
        {
            var typeStringValue = xml.Attribute("type")?.Value;
            // Enum.TryParse also accepts numeric strings, even undefined values, which fall to the
            // default branch and throw. A missing attribute gives null and ends at the
            // XmlException below.
            if (Enum.TryParse(typeStringValue, true, out ESapServiceType type))
            {
                switch (type)
                {
                    case ESapServiceType.SAPGUI:
                        return new SapGuiSapService(landscape, xml);
                    case ESapServiceType.AO:
                        return new SapBusinessObjectAnalysisService(landscape, xml);
                    case ESapServiceType.NWBC:
                        return new NwbcSapService(landscape, xml);
                    case ESapServiceType.Fiori:
                        return new FioriSapService(landscape, xml);
                    case ESapServiceType.Portal:
                    case ESapServiceType.Sidepanel:
                    case ESapServiceType.MAP:
                    case ESapServiceType.Search:
                    case ESapServiceType.WDA:
                        return new SapUrlOnlyService(landscape, xml, type);
                    case ESapServiceType.Reference:
                        return CreateServiceFromReference(landscape, xml);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            throw new XmlException("invalid value for attribute 'type' for element 'service': " + typeStringValue);
        }

        private static BaseSapService CreateServiceFromReference(SapLandscape landscape, XElement xml)
        {
            var linkAttribute = xml.Attribute("link");
            // A Reference without a link, or without a matching sibling, yields null instead of an
            // exception.
            if (linkAttribute == null)
            {
                return null;
            }

            var linkId = Guid.Parse(linkAttribute.Value);
            // The uuid text is compared with Guid.ToString(), which is lowercase with hyphens and
            // no braces, so uuids written in another form do not match.
            var referenced = xml.Parent?.Elements("Service")?.FirstOrDefault(x => x.Attribute("uuid")?.Value == linkId.ToString());
            if (referenced == null)
            {
                return null;
            }

            // Working on a copy keeps the overlay from altering the referenced element in the
            // source document.
            referenced = new XElement(referenced);
            foreach (var attribute in xml.Attributes())
            {
                var name = attribute.Name.LocalName;

                // link, uuid and type keep the referenced element's values, so the result keeps
                // its type and identity; every other attribute overrides.
                bool IsOverwritableAttribute()
                {
                    return !name.Equals("link", StringComparison.InvariantCultureIgnoreCase) &&
                           !name.Equals("uuid", StringComparison.InvariantCultureIgnoreCase) &&
                           !name.Equals("type", StringComparison.InvariantCultureIgnoreCase);
                }

                if (IsOverwritableAttribute())
                {
                    referenced.SetAttributeValue(name, attribute.Value);
                }
            }

            return Load(landscape, referenced);
        }
    }
}
