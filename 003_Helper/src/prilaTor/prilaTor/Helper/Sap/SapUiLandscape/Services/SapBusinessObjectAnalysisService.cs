/*
 * An analysis service entry; the base class reads its uuid and sets the type to AO.
 */
using System.Xml.Linq;

namespace prilaTor.Helper.Sap.SapUiLandscape.Services
{
  public sealed class SapBusinessObjectAnalysisService : BaseSapService
  {
    internal SapBusinessObjectAnalysisService(SapLandscape landscape, XElement xml)
      : base(landscape, xml, ESapServiceType.AO)
    {
    }
  }
}
