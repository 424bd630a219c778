/*
 * The read-only counterpart of the e-mail settings. It exposes the same values through getters
 * only and can be converted back to the mutable interface.
 */
using System;
using System.Collections.ObjectModel;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.Email.Interfaces
{
    public interface IEmailSnapshot : IEquatable<IEmailSnapshot>, IEmailObjectSnapshot, IImmutableObject, IContraVarianceConvertibleImmutable<IEmail>, IConvertibleImmutable<IEmailSnapshot, IEmail>
    {
        bool UseEmailNotification { get; }

        string Server { get; }

        string Username { get; }

        string Password { get; }

        string Sender { get; }

        string Subject { get; }

        /// <summary>
        /// A ReadOnlyCollection takes the place of the mutable List, so recipients cannot be added
        /// or removed through the snapshot.
        /// </summary>
        ReadOnlyCollection<string> Recipients { get; }
    }
}
