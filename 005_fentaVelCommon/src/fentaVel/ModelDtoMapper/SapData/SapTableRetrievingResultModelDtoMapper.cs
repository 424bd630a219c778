/*
 * Converts the outcome of a SAP table retrieval between model and DTO. The outcome carries a
 * failure reason, the retrieved table and an exception message.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapData;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SapTableRetrievingResultModelDtoMapper
    {
        /// <summary>
        /// The table is converted through a null-conditional call, so a result without a table maps
        /// to a DTO whose table is null.
        /// </summary>
        public static SapTableRetrievingResultDto ToDto(SapTableRetrievingResult model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new SapTableRetrievingResultDto
            {
                FailureReason = model.FailureReason.ToDto(),
                Table = model.Table?.ToDto(),
                ExceptionMessage = model.ExceptionMessage,
            };
        }
        public static SapTableRetrievingResult ToModel(SapTableRetrievingResultDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The inbound direction uses the same null-conditional rule, so a null table stays
            // null instead of throwing.
            return new SapTableRetrievingResult(
                dto.FailureReason.ToModel(),
                dto.Table?.ToModel(),
                dto.ExceptionMessage);
        }
    }
}
