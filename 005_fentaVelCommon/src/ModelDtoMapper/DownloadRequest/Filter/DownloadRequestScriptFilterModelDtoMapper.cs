/*
 * Maps a script filter, including its script text and recurrence settings, from snapshot to DTO
 * and from DTO to a newly created mutable model.
 */
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestScriptFilterModelDtoMapper
    {
        public static DownloadRequestScriptFilterDto ToDto(IDownloadRequestScriptFilterSnapshot model)
        {
            var dto = new DownloadRequestScriptFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                IsRequired = model.IsRequired,
                Script = model.Script,
                Settings = model.Settings.ToDto(),
            };

            return dto;
        }

        public static IDownloadRequestScriptFilter ToMutableModel(DownloadRequestScriptFilterDto dto)
        {
            var model = DownloadRequestFactory.ScriptFilter(dto.ObjectId);

            model.Name = dto.Name;
            model.IsRequired = dto.IsRequired;
            model.Script = dto.Script;
            // The script filter model is created and filled first, then passed in as parent so
            // that its static or dynamic settings can refer back to it; the name, flag and script
            // before this are plain copies.
            model.Settings = dto.Settings.ToMutableModel(model);

            return model;
        }
    }
}
