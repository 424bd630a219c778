/*
 * Mutable base for credential details; Type tells which concrete details interface applies.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapConnection.Interfaces
{
    public interface ICredentialsDetails : IConnectionObject, IValidatableObject,
        IContraVarianceConvertibleMutable<ICredentialsDetailsSnapshot>
    {
        ECredentialsDetailsType Type { get; }
    }
}
