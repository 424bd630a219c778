/*
 * Converts licenses between the ILicenseSnapshot model and LicenseDto. ToDto copies the plain
 * fields and maps the nested license state and info through their own extension methods. ToModel
 * first builds a mutable license with the private ToMutableModel and then turns it into a
 * snapshot. A null argument raises an ArgumentException.
 */
using System;
using fentaVel.Common.Dtos.License;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.License;
using fentaVel.Common.Models.License.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.License
{
    public static class LicenseModelDtoMapper
    {
        #region public 

        public static LicenseDto ToDto(ILicenseSnapshot model)
        {
            if (model == null)
            {
                throw new ArgumentException("model");
            }

            return new LicenseDto
            {
                ObjectId = model.ObjectId,
                IsInitLicense = model.IsInitLicense,
                LicenseState = model.LicenseState.ToDto(),
                Serial = model.Serial,
                LicenseInfo = model.LicenseInfo.ToDto()
            };
        }

        public static ILicenseSnapshot ToModel(LicenseDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // The snapshot is taken only after every property has been set on the mutable license.
            return ToMutableModel(dto).ToImmutable();
        }

        #endregion

        #region private statics 

        private static ILicense ToMutableModel(LicenseDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentException("dto");
            }

            // ObjectId is passed in through LicenseFactory.License; the other four properties are
            // assigned afterwards.
            var mutabe = LicenseFactory.License(dto.ObjectId);

            mutabe.IsInitLicense = dto.IsInitLicense;
            mutabe.LicenseState = dto.LicenseState.ToModel();
            mutabe.Serial = dto.Serial;
            mutabe.LicenseInfo = dto.LicenseInfo.ToMutableModel();

            return mutabe;
        }

        #endregion
    }
}
