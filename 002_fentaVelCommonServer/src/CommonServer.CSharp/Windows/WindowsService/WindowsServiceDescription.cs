namespace fentaVel.CommonServer.Windows.WindowsService
{
    /// <summary>
    /// Describes the windows service an <see cref="IWindowsService"/> runs as.
    /// </summary>
    public sealed class WindowsServiceDescription
    {
    }
}
