/*
 * Contract for storing and loading email settings, sending a message with a subject using given
 * settings, and checking mail server credentials, with the result returned as a bool.
 */
using System;
using fentaVel.Common.Models.Email.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IEmailNotificationService
    {
        void SaveEmailInfo(Guid sessionId, IEmailSnapshot emailInfo);

        IEmailSnapshot LoadEmailInfo(Guid sessionId);

        void SendEmail(Guid sessionId, IEmailSnapshot info, string message, string subject);

        bool ValidateEmailCredentials(Guid sessionId, string emailServer, string emailUsername, string emailPassword);
    }
}
