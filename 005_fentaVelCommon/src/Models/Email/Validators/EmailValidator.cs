using System.Collections.Generic;
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.Base.Validators;
using fentaVel.Common.Models.Email.Interfaces;

namespace fentaVel.Common.Models.Email.Validators
{
    /// <summary>An email validator.</summary>
    public static class EmailValidator
    {
        /// <summary>Validates.</summary>
        /// <param name="obj">The object.</param>
        public static void Validate(IEmail obj)
        {
            BaseValidatableObjectValidator.Validate(obj);

            if (!obj.UseEmailNotification)
            {
                return;
            }

            ValidateServer(obj.Server);
            ValidateSender(obj.Sender);
            ValidateSubject(obj.Subject);
            ValidateRecipients(obj.Recipients);
        }


        /// <summary>Validates the server.</summary>
        /// <exception cref="ExporterException">Thrown when server is null or white space</exception>
        /// <param name="server">The server.</param>
        private static void ValidateServer(string server)
        {
            if (string.IsNullOrWhiteSpace(server))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.EmailModelServerIsNullOrWhiteSpace,
                    server,
                    null,
                    null);
            }
        }


        /// <summary>Validates the sender.</summary>
        /// <exception cref="ExporterException">Thrown when sender is null or white space or is no valid email address</exception>
        /// <param name="sender">The sender.</param>
        private static void ValidateSender(string sender)
        {
            if (string.IsNullOrWhiteSpace(sender))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.EmailModelSenderIsNullOrWhiteSpace,
                    sender,
                    null,
                    null);
            }

            if (IsValidEmailAddress(sender))
            {
                return;
            }

            throw new ExporterException(
                true,
                ExceptionErrorCodes.EmailModelSenderIsNoValidEmailAddress,
                sender,
                null,
                null);
        }


        /// <summary>Validates the subject.</summary>
        /// <exception cref="ExporterException">Thrown when subject is null or white space</exception>
        /// <param name="subject">The subject.</param>
        private static void ValidateSubject(string subject)
        {
            if (string.IsNullOrWhiteSpace(subject))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.EmailModelSubjectIsNullOrWhiteSpace,
                    subject,
                    null,
                    null);
            }
        }


        /// <summary>Validates the recipients.</summary>
        /// <exception cref="ExporterException">
        ///     Thrown when recipients is null or empty or when recipients contain one or more addresses that are null or
        ///     white space or are no valid email address.
        /// </exception>
        /// <param name="recipients">The recipients.</param>
        private static void ValidateRecipients(List<string> recipients)
        {
            if ((recipients == null) || (recipients.Count == 0))
            {
                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.EmailModelRecipientsIsNullOrEmpty,
                    null,
                    null,
                    null);
            }

            foreach (string emailAddress in recipients)
            {
                if (string.IsNullOrWhiteSpace(emailAddress))
                {
                    throw new ExporterException(
                        true,
                        ExceptionErrorCodes.EmailModelRecipientIsNullOrWhitespace,
                        emailAddress,
                        null,
                        null);
                }

                if (IsValidEmailAddress(emailAddress))
                {
                    continue;
                }

                throw new ExporterException(
                    true,
                    ExceptionErrorCodes.EmailModelRecipientNoValidEmailAddress,
                    emailAddress,
                    null,
                    null);
            }
        }


        /// <summary>Query if 'emailAddress' is valid email address.</summary>
        /// <param name="emailAddress">The email address.</param>
        /// <returns>true if valid email address, false if not.</returns>
        private static bool IsValidEmailAddress(string emailAddress)
        {
            try
            {
                System.Net.Mail.MailAddress addr = new System.Net.Mail.MailAddress(emailAddress);
                return (addr.Address == emailAddress);
            }
            catch
            {
                return false;
            }
        }
    }
}
