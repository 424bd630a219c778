/*
 * A NWBC service entry; the base class reads its uuid and sets the type to NWBC.
 */
using System.Xml.Linq;

namespace prilaTor.Helper.Sap.SapUiLandscape.Services
{
  public sealed class NwbcSapService : BaseSapService
  {
    internal NwbcSapService(SapLandscape landscape, XElement xml)
      : base(landscape, xml, ESapServiceType.NWBC)
    {
    }
  }
}
