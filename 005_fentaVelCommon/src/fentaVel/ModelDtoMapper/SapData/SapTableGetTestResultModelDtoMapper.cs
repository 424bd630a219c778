/*
 * Converts the result of a SAP table get test between model and DTO. The only transformation is
 * the failure reason enum, and the exception message is copied as is.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapData;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SapTableGetTestResultModelDtoMapper
    {
        public static SapTableGetTestResultDto ToDto(SapTableGetTestResult model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new SapTableGetTestResultDto
            {
                FailureReason = model.FailureReason.ToDto(),
                ExceptionMessage = model.ExceptionMessage,
            };
        }
        public static SapTableGetTestResult ToModel(SapTableGetTestResultDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // Values go in through the constructor, so the argument order must match it: failure
            // reason first, then message.
            return new SapTableGetTestResult(
                dto.FailureReason.ToModel(),
                dto.ExceptionMessage);
        }
    }
}
