/*
 * Declares the WCF contract for storing and loading email notification settings, sending a message
 * with a given subject, and checking mail server credentials.
 */
using System;
using System.ServiceModel;
using fentaVel.Common.Dtos.Email;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IEmailNotificationServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveEmailInfo(Guid sessionId, EmailDto info);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        EmailDto LoadEmailInfo(Guid sessionId);

        /// <summary>
        /// Receives the EmailDto as an argument beside the message body and subject, instead of
        /// reading it by id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SendEmail(Guid sessionId, EmailDto info, string message, string subject);

        /// <summary>
        /// Takes server, user name and password as separate strings rather than an EmailDto, and
        /// reports the result as a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool ValidateEmailCredentials(Guid sessionId, string emailServer, string emailUsername, string emailPassword);
    }
}
