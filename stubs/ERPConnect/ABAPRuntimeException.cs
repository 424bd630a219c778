// Stand-in for ERPConnect.ABAPRuntimeException (ERPConnect, a commercial SAP RFC client, is not served).
// The in-memory SAP system raises it when a function module aborts with a runtime error (a short dump).
namespace ERPConnect
{
    /// <summary>
    /// An ABAP runtime error (short dump) in the SAP system.
    /// </summary>
    public class ABAPRuntimeException : ERPException
    {
        public ABAPRuntimeException(string message, string description) : base(message)
        {
            Description = description;
        }

        /// <summary>
        /// The text of the runtime error.
        /// </summary>
        public string Description { get; }
    }
}
