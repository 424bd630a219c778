/*
 * Maps predefined input filter templates between snapshots and DTOs, one at a time or as lists.
 * The list overloads pass each element through the single-item overload. ToModel goes through
 * ToMutableModel, which fills a factory-made template, and then converts that template to an
 * immutable snapshot. Identity, template id, name, description and data type are carried in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Packagemanagement;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement;
using fentaVel.Common.Models.Packagemanagement.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Packagemanagement
{
    public static class PredefinedInputFilterTemplateModelDtoMapper
    {
        public static List<PredefinedInputFilterTemplateDto> ToDto(IEnumerable<IPredefinedInputFilterTemplateSnapshot> model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            // ToList runs the projection at once; a null element inside the sequence reaches the
            // single overload and throws there, so no partial list is returned.
            return model.Select(ToDto).ToList();
        }

        public static PredefinedInputFilterTemplateDto ToDto(IPredefinedInputFilterTemplateSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new PredefinedInputFilterTemplateDto
            {
                ObjectId = model.ObjectId,
                TemplateId = model.TemplateId,
                Name = model.Name,
                Description = model.Description,
                DataType = model.DataType.ToDto()
            };
        }

        public static List<IPredefinedInputFilterTemplateSnapshot> ToModel(IEnumerable<PredefinedInputFilterTemplateDto> dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // Each DTO is built into a mutable template and converted to a snapshot one at a time
            // through the single-item ToModel.
            return dto.Select(ToModel).ToList();
        }

        public static IPredefinedInputFilterTemplateSnapshot ToModel(PredefinedInputFilterTemplateDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            // Relies on the factory-made template implementing IConvertibleMutable; ToImmutable
            // then produces the snapshot that is returned.
            return ((IConvertibleMutable<IPredefinedInputFilterTemplateSnapshot, IPredefinedInputFilterTemplate>)
                ToMutableModel(dto)).ToImmutable();
        }

        public static IPredefinedInputFilterTemplate ToMutableModel(PredefinedInputFilterTemplateDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var model = PackageManagementFactory.PredefinedInputFilterTemplate(dto.ObjectId);
            model.TemplateId = dto.TemplateId;
            model.Name = dto.Name;
            model.Description = dto.Description;
            model.DataType = dto.DataType.ToModel();
            return model;
        }
    }
}
