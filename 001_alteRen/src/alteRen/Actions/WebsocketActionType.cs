/*
 * Lists the kinds of action a websocket message can carry in its ActionType.
 */
namespace alteRen.Actions
{
    public enum WebsocketActionType
    {
        Online,
        Ping,
        Error,
        Kill,
        GotMessage,
        IsStillProcessing,
        GetSapInstallationNumber,
        SapTableRetrieving,
        TestGet,
        TestDownload,
        IsSapConnectionReachable,
        Export
    }
}
