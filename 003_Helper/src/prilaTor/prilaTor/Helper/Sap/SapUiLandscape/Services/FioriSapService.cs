/*
 * A Fiori service entry; the base class reads its uuid and sets the type to Fiori.
 */
using System.Xml.Linq;

namespace prilaTor.Helper.Sap.SapUiLandscape.Services
{
  public sealed class FioriSapService : BaseSapService
  {
    internal FioriSapService(SapLandscape landscape, XElement xml)
      : base(landscape, xml, ESapServiceType.Fiori)
    {
    }
  }
}
