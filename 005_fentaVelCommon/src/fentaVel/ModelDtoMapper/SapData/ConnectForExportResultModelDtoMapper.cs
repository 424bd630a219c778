/*
 * Converts the result of a connection attempt between model and DTO. It carries only the exception
 * message and the failure reason, which goes through the extension methods.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class ConnectForExportResultModelDtoMapper
    {
        #region Public
        
        public static ConnectForExportResultDto ToDto(ConnectForExportResult model)
        {
            // Null input throws ArgumentException before the failure reason is read.
            if (model == null)
                throw new System.ArgumentException(nameof(model));

            return new ConnectForExportResultDto
            {
                FailureReason = model.FailureReason.ToDto(),
                ExceptionMessage = model.ExceptionMessage
            };
        }

        public static ConnectForExportResult ToModel(ConnectForExportResultDto dto)
        {
            if (dto == null)
                throw new System.ArgumentException(nameof(dto));

            // The constructor arguments are positional: reason first, then message.
            return new ConnectForExportResult(
                dto.FailureReason.ToModel(), 
                dto.ExceptionMessage
            );
        }

        #endregion
    }
}
