/*
 * Declares a single read-only property that exposes a Windows service's description object.
 */
namespace fentaVel.CommonServer.Windows.WindowsService
{
    public interface IWindowsService
    {
        WindowsServiceDescription WindowsServiceDescription { get; }
    }
}
