namespace prilaTor.Messaging.Rpc.Base
{
    /// <summary>
    /// <para>Base class for messages of the 'RPC 2.0' format.</para>
    /// </summary>
    public abstract class BaseRpcMessage
    {
        /// <summary>
        /// <para>Gets the type of the message.</para>
        /// </summary>
        public abstract ERpcMessageType Type
        {
            get;
        }

        /// <summary>
        /// <para>Gets or sets the method name.</para>
        /// </summary>
        public string   Method
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the version.</para>
        /// </summary>
        public int      Version
        {
            get;
            set;
        }
    }
}
