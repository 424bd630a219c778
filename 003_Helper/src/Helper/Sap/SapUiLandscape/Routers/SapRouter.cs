/*
 * A Router element; it overrides no attribute parsing, so only its uuid is kept.
 */
using System.Xml.Linq;

namespace prilaTor.Helper.Sap.SapUiLandscape.Routers
{
    public sealed class SapRouter : BaseSapLandscapeElement
    {
        internal SapRouter(SapLandscape landscape, XElement xml)
            : base(landscape, xml)
        {
        }
    }
}
