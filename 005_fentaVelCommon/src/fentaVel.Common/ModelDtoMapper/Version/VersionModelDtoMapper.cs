/*
 * Copies ObjectId, Version and Build between the version snapshot interface and its DTO. For
 * DTO-to-model, a mutable version from VersionFactory is filled first and then turned into a
 * snapshot with ToImmutable.
 */
using System;
using fentaVel.Common.Dtos.Version;
using fentaVel.Common.Models.Version;
using fentaVel.Common.Models.Version.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Version {
    public static class VersionModelDtoMapper {
        public static VersionDto ToDto(IVersionSnapshot model) {
            // A null argument throws ArgumentException, with the parameter name as its message.
            if (model == null)
                throw new ArgumentException(message: nameof(model));

            return new VersionDto {
                ObjectId = model.ObjectId,
                Version = model.Version,
                Build = model.Build
            };
        }

        public static IVersionSnapshot ToModel(VersionDto dto) {
            if (dto == null)
                throw new ArgumentException(message: nameof(dto));

            // The mutable version exists only inside this call; callers receive the result of
            // ToImmutable.
            return ToMutableModel(dto: dto).ToImmutable();
        }

        private static IVersion ToMutableModel(VersionDto dto) {
            if (dto == null)
                throw new ArgumentException(message: nameof(dto));

            var version = VersionFactory.Version(objectId: dto.ObjectId);

            version.Version = dto.Version;
            version.Build = dto.Build;

            return version;
        }
    }
}
