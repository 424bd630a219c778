/*
 * Converts the result of setting export information between model and DTO. The failure reason is
 * its only property and is converted by enum extension methods.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapData;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SetExportInformationResultModelDtoMapper
    {
        public static SetExportInformationResultDto ToDto(SetExportInformationResult model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new SetExportInformationResultDto
            {
                FailureReason = model.FailureReason.ToDto(),
            };
        }
        public static SetExportInformationResult ToModel(SetExportInformationResultDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The model is created through a single-argument constructor, so the converted failure
            // reason makes up the whole result.
            return new SetExportInformationResult(
                dto.FailureReason.ToModel());
        }
    }
}
