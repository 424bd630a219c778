namespace prilaTor.Helper.Sap.SapUiLandscape.Services
{
  /// <summary>
  /// Types of SAP UI landscape services.
  /// </summary>
  public enum ESapServiceType
  {
    SAPGUI,
    Reference,
    NWBC,
    Portal,
    Sidepanel,
    MAP,
    Search,
    AO,
    WDA,
    Fiori
  }
}
