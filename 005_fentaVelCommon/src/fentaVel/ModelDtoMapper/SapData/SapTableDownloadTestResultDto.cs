/*
 * Converts the outcome of a SAP table download test between model and DTO. The outcome carries a
 * failure reason and an exception message.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.SapData;
using System;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SapTableDownloadTestResultModelDtoMapper
    {
        public static SapTableDownloadTestResultDto ToDto(SapTableDownloadTestResult model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new SapTableDownloadTestResultDto
            {
                FailureReason = model.FailureReason.ToDto(),
                ExceptionMessage = model.ExceptionMessage,
            };
        }
        public static SapTableDownloadTestResult ToModel(SapTableDownloadTestResultDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The model is built through its constructor rather than through setters. The failure
            // reason is converted by an enum extension, and the message is passed as it stands,
            // including null.
            return new SapTableDownloadTestResult(
                dto.FailureReason.ToModel(),
                dto.ExceptionMessage);
        }
    }
}
