namespace prilaTor.Messaging.Rpc
{
  public enum ERpcMessageType
  {
    /// <summary>
    /// Unknown type of RPC message, no details about functions or result
    /// </summary>
    Unknown,

    /// <summary>
    /// RPC notification message - no result or error is acknowledge
    /// </summary>
    Notification,

    /// <summary>
    /// RPC request
    /// </summary>
    Request,

    /// <summary>
    /// RPC response message to a previous request. This may hold a result or an error.
    /// </summary>
    Response
  }
}
