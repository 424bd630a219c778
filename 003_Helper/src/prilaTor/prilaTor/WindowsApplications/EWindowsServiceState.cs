namespace prilaTor.WindowsApplications
{
  /// <summary>
  ///   States of a Windows service.
  /// </summary>
  public enum EWindowsServiceState
  {
    Unkown = 0,
    Stopped = 0x00000001,
    StartPending = 0x00000002,
    StopPending = 0x00000003,
    Running = 0x00000004,
    PausePending = 0x00000005,
    Paused = 0x00000006,
  }
}
