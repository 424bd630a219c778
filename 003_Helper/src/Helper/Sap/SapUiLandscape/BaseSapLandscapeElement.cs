using System;
using System.Xml.Linq;

namespace prilaTor.Helper.Sap.SapUiLandscape
{
    /// <summary>
    /// An element of the landscape file; its attributes are read on construction.
    /// </summary>
    public abstract class BaseSapLandscapeElement
    {
        protected BaseSapLandscapeElement(SapLandscape landscape, XElement xml)
        {
            Landscape = landscape;

            foreach (var attribute in xml.Attributes())
            {
                if (MatchesName(attribute, "uuid"))
                {
                    Uuid = Guid.Parse(attribute.Value);
                }
                else
                {
                    ParseAttribute(attribute);
                }
            }
        }

        public SapLandscape Landscape { get; }

        public Guid Uuid { get; private set; }

        // reads an attribute the element kind knows; others are ignored
        protected virtual void ParseAttribute(XAttribute attribute)
        {
        }

        protected static bool MatchesName(XAttribute attribute, string name)
        {
            return attribute.Name.LocalName.Equals(name, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
