/*
 * A SAP GUI service entry; the base class reads its uuid and sets the type to SAPGUI.
 */
using System.Xml.Linq;

namespace prilaTor.Helper.Sap.SapUiLandscape.Services
{
  public sealed class SapGuiSapService : BaseSapService
  {
    internal SapGuiSapService(SapLandscape landscape, XElement xml)
      : base(landscape, xml, ESapServiceType.SAPGUI)
    {
    }
  }
}
