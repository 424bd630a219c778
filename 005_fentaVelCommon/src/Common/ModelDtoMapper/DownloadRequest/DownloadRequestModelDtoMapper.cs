/*
 * Maps lists of whole download requests from snapshots to DTOs and from DTOs to new mutable
 * models. Each request carries its connection, credential and privacy settings, and its packages
 * go through the package mapping extensions. A full request tree is therefore converted in one
 * call.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestModelDtoMapper
    {
        public static List<DownloadRequestDto> ToDto(IEnumerable<IDownloadRequestSnapshot> model)
        {
            // The method group binds to the private single-item overload. An empty sequence gives
            // an empty list, and a null sequence makes Select throw ArgumentNullException.
            return model.Select(ToDto).ToList();
        }

        private static DownloadRequestDto ToDto(IDownloadRequestSnapshot model)
        {
            var dto = new DownloadRequestDto
            {
                ObjectId =  model.ObjectId,
                ConnectionId = model.ConnectionId,
                CredentialId = model.CredentialId,
                PrivacyProtectionLevel = model.PrivacyProtectionLevel,
                PrivacyProtectionPassword = model.PrivacyProtectionPassword,
                Packages = model.Packages.ToDto()
            };

            return dto;
        }

        public static List<IDownloadRequest> ToMutableModel(IEnumerable<DownloadRequestDto> dto)
        {
            return dto.Select(ToMutableModel).ToList();
        }

        private static IDownloadRequest ToMutableModel(DownloadRequestDto dto)
        {
            // The factory receives the DTO's ObjectId, and the scalar fields are set on the result
            // afterwards.
            var model = DownloadRequestFactory.DownloadRequest(dto.ObjectId);

            model.ConnectionId = dto.ConnectionId;
            model.CredentialId = dto.CredentialId;
            model.PrivacyProtectionLevel = dto.PrivacyProtectionLevel;
            model.PrivacyProtectionPassword = dto.PrivacyProtectionPassword;
            // The packages are converted to mutable models and then added, after the scalar fields
            // are set.
            model.Add(dto.Packages.ToMutableModel());

            return model;
        }
    }
}
