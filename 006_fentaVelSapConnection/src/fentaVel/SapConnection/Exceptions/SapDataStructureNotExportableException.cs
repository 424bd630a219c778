/*
 * Signals a non-exportable data structure; the message is shortened by the base class and
 * AbapException stays null.
 */
namespace fentaVel.SapConnection.Exceptions
{
    public sealed class SapDataStructureNotExportableException : SapException
    {
        public SapDataStructureNotExportableException(string message) : base(message)
        {
        }
    }
}
