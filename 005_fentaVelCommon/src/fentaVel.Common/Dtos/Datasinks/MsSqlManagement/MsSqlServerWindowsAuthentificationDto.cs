/*
 * Authentication variant with no credentials of its own; it only reports Windows as its type, and
 * any AuthentificationType value in the payload is discarded by the empty setter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.Datasinks.MsSqlManagement.Base;

namespace fentaVel.Common.Dtos.Datasinks.MsSqlManagement
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorDataNamespace)]
    [Serializable]
    [SuppressMessage("ReSharper", "PropertyNeverUsed.Global")]
    public sealed class MsSqlServerWindowsAuthentificationDto : BaseMsSqlServerAuthentificationDto
    {
        [DataMember]
        public override EMsSqlServerAuthentificationDto AuthentificationType
        {
            get => EMsSqlServerAuthentificationDto.Windows;
            set { }
        }
    }
}
