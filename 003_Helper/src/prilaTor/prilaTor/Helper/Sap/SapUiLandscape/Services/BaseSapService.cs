using System.Xml.Linq;

namespace prilaTor.Helper.Sap.SapUiLandscape.Services
{
  /// <summary>
  /// A service (system entry) of the landscape file.
  /// </summary>
  public abstract class BaseSapService : BaseSapLandscapeElement
  {
    protected BaseSapService(SapLandscape landscape, XElement xml, ESapServiceType type)
      : base(landscape, xml)
    {
      Type = type;
    }

    public ESapServiceType Type { get; }
  }
}
