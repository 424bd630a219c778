using System.Xml.Linq;

namespace prilaTor.Helper.Sap.SapUiLandscape.Services
{
  /// <summary>
  /// A service of a kind that is given by its url alone (portal, side panel, ...).
  /// </summary>
  public sealed class SapUrlOnlyService : BaseSapService
  {
    internal SapUrlOnlyService(SapLandscape landscape, XElement xml, ESapServiceType type)
      : base(landscape, xml, type)
    {
    }
  }
}
