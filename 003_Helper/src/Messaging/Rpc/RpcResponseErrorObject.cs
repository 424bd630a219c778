namespace prilaTor.Messaging.Rpc
{
    /// <summary>
    /// <para>An error object that is part of <see cref="RpcResponseMessage" />.</para>
    /// </summary>
    public sealed class RpcResponseErrorObject
    {
        /// <summary>
        /// <para>Gets or sets the error identifier.</para>
        /// </summary>
        public long     ErrorId
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Gets or sets the error message that further describes the error.</para>
        /// </summary>
        public string   Message
        {
            get;
            set;
        }
    }
}
