/*
 * Marks a dependency transformation as the identity kind, with a type tag that stays fixed through
 * serialization.
 */
using System;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Dtos.Package;

namespace fentaVel.Common.Dtos.DownloadRequest
{
    /// <summary>
    ///     Download request dependency identity transformation dto
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://contracts.example")]
    public sealed class DownloadRequestDependencyIdentityTransformationDto :
        BaseDownloadRequestDependencyTransformationDto
    {
        #region Properties
        /// <summary>
        ///     Gets the transformation type
        /// </summary>
        [DataMember]
        public override EDependencyTransformationTypeDto TransformationType
        {
            // Always returns Identity, whatever value was assigned.
            get => EDependencyTransformationTypeDto.Identity;
            // The empty setter lets the data-contract serializer write this member while
            // discarding the value, so the type cannot change.
            set { }
        }
        #endregion
    }
}
