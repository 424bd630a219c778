/*
 * Copies log archive settings (ArchiveRun and the two deletion ages) between
 * ILogArchiveSettingsSnapshot and LogArchiveSettingsDto field for field, with no change of units
 * and no range checks. ToModel builds a mutable model through SettingsFactory, keyed by the DTO's
 * ObjectId, and freezes it with ToImmutable. ToMutableModel is public for callers that need to
 * edit the model before freezing it.
 */
using fentaVel.Common.Dtos.Settings;
using fentaVel.Common.Models.Settings;
using fentaVel.Common.Models.Settings.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Settings
{
    public static class LogArchiveSettingsModelDtoMapper
    {
        public static LogArchiveSettingsDto ToDto(ILogArchiveSettingsSnapshot model)
        {
            return new LogArchiveSettingsDto()
            {
                ObjectId = model.ObjectId,
                ArchiveRun = model.ArchiveRun, 
                DeleteLogFilesAge = model.DeleteLogFilesAge, 
                DeleteLogArchiveAge = model.DeleteLogArchiveAge,
            };
        }

        public static ILogArchiveSettingsSnapshot ToModel(LogArchiveSettingsDto dto)
        {
            return ToMutableModel(dto).ToImmutable();
        }

        public static ILogArchiveSettings ToMutableModel(LogArchiveSettingsDto dto)
        {
            ILogArchiveSettings model = SettingsFactory.LogArchiveSettings(dto.ObjectId);

            model.ArchiveRun = dto.ArchiveRun;
            model.DeleteLogFilesAge = dto.DeleteLogFilesAge;
            model.DeleteLogArchiveAge = dto.DeleteLogArchiveAge;

            return model;
        }
    }
}
