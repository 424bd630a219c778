/*
 * Names two server kinds with explicit values 0 and 1; an unset property holds GatewayServer.
 */
namespace dalriVio.ViewModels
{
    public enum EServerType
    {
        GatewayServer = 0,
        MessageServer = 1
    }
}
