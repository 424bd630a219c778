/*
 * Mutable e-mail notification settings: an on/off switch, server, credentials, sender, subject and
 * recipients. The interface is equatable and convertible to a snapshot.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Email.Interfaces
{
    public interface IEmail : IEquatable<IEmail>, IEmailObject, IContraVarianceConvertibleMutable<IEmailSnapshot>, IConvertibleMutable<IEmailSnapshot, IEmail>
    {
        bool UseEmailNotification { get; set; }

        string Server { get; set; }

        string Username { get; set; }

        string Password { get; set; }

        string Sender { get; set; }

        string Subject { get; set; }

        /// <summary>
        /// A settable List, so recipients can be edited in place or replaced as a whole.
        /// </summary>
        List<string> Recipients { get; set; } 
    }
}
