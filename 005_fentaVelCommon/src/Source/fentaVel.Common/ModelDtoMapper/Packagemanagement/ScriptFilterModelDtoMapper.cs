/*
 * Converts script filters between snapshots and DTOs. ToDto copies identity, name, the required
 * flag and the script text, and converts data type and scope through extension calls.
 * ToMutableModel creates the filter through the package management factory using the DTO's
 * ObjectId, then sets name, required flag and script. ToModel turns that mutable result into a
 * snapshot.
 */
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces.Filter;
using System;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class ScriptFilterModelDtoMapper
    {
        public static ScriptFilterDto ToDto(IScriptFilterSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new ScriptFilterDto
            {
                ObjectId = model.ObjectId,
                Name = model.Name,
                DataType = model.DataType.ToDto(),
                Scope = model.Scope.ToDto(),
                IsRequired = model.IsRequired,
                Script = model.Script
            };
        }

        public static IScriptFilterSnapshot ToModel(ScriptFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // The cast assumes the factory's filter implements IConvertibleMutable; otherwise
            // InvalidCastException is thrown before any snapshot exists.
            return ((IConvertibleMutable<IScriptFilterSnapshot, IScriptFilter>) ToMutableModel(dto)).ToImmutable();
        }

        public static IScriptFilter ToMutableModel(ScriptFilterDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var model = PackageManagementFactory.ScriptFilter(dto.ObjectId);
            model.Name = dto.Name;
            model.IsRequired = dto.IsRequired;
            model.Script = dto.Script;
            return model;
        }
    }
}
