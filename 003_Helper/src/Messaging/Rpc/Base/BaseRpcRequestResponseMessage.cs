namespace prilaTor.Messaging.Rpc.Base
{
    /// <summary>
    /// <para>Base class for the 'request' message of the 'jsonrpc' format.</para>
    /// </summary>
    public abstract class BaseRpcRequestMessage : BaseRpcMessage
    {
        /// <summary>
        /// <para>Gets or sets the parameter value.</para>
        /// </summary>
        public string   Params
        {
            get;
            set;
        }
    }
}
