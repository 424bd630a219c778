/*
 * Converts the parameters of a SAP table retrieval between model and DTO. The connection is
 * converted through extension methods, while the privacy protection level, table name and retry
 * setting are copied unchanged.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapData;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SapTableRetrievingParametersModelDtoMapper
    {
        public static SapTableRetrievingParametersDto ToDto(SapTableRetrievingParameters model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new SapTableRetrievingParametersDto
            {
                Connection = model.Connection.ToDto(),
                PrivacyProtectionLevel = model.PrivacyProtectionLevel,
                Tablename = model.Tablename,
                ConnectionLostRetry = model.ConnectionLostRetry,
            };
        }
        public static SapTableRetrievingParameters ToModel(SapTableRetrievingParametersDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The arguments go in the order connection, privacy protection level, table name,
            // retry setting, which must match the model's constructor. The connection is converted
            // before the call.
            return new SapTableRetrievingParameters(
                dto.Connection.ToModel(),
                dto.PrivacyProtectionLevel,
                dto.Tablename,
                dto.ConnectionLostRetry);
        }
    }
}
