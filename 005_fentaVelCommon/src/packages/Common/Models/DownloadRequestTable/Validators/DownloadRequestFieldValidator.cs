/*
 * Rejects a download request field whose FieldName is null, empty or only whitespace, such as "
 * ", by throwing ExporterException with FieldMustNotBeNullOrWhitespace and the field's ObjectId.
 */
namespace fentaVel.Common.Models.DownloadRequest.Validators
{
    using fentaVel.Common.Exceptions;
    using fentaVel.Common.Models.DownloadRequest.Interfaces;

    public static class DownloadRequestFieldValidator
    {
        public static void Validate(IDownloadRequestField obj)
        {
            if (string.IsNullOrWhiteSpace(obj.FieldName))
            {
                throw new ExporterException(
                        true,
                        ExceptionErrorCodes.FieldMustNotBeNullOrWhitespace,
                        obj.ObjectId);
            }
        }
    }
}
