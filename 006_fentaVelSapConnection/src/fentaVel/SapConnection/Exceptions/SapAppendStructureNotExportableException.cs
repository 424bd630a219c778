/*
 * Signals a non-exportable append structure; the message is shortened by the base class and
 * AbapException stays null.
 */
namespace fentaVel.SapConnection.Exceptions
{
    public sealed class SapAppendStructureNotExportableException : SapException
    {
        public SapAppendStructureNotExportableException(string message) : base(message)
        {
        }
    }
}
