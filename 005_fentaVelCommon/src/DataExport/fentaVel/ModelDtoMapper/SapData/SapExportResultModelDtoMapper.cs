/*
 * Converts an export result between its model form and its DTO form in both directions. Start,
 * end, record count and exception message are copied as they are, and the failure reason goes
 * through the ToDto and ToModel extension methods.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SapExportResultModelDtoMapper
    {
        #region Public
        
        public static SapExportResultDto ToDto(SapExportResult model)
        {
            // A null argument throws ArgumentException, with the parameter name as its message,
            // before any property is read.
            if (model == null)
                throw new System.ArgumentException(nameof(model));

            return new SapExportResultDto
            {
                FailureReason = model.FailureReason.ToDto(),
                Start = model.Start,
                End = model.End,
                Records = model.Records,
                ExceptionMessage = model.ExceptionMessage
            };
        }

        public static SapExportResult ToModel(SapExportResultDto dto)
        {
            if (dto == null)
                throw new System.ArgumentException(nameof(dto));

            // The model is built through its constructor, so these arguments are positional and
            // must stay in the order reason, start, end, records, message.
            return new SapExportResult(
                dto.FailureReason.ToModel(),
                dto.Start,
                dto.End,
                dto.Records,
                dto.ExceptionMessage
            );
        }

        #endregion
    }
}
