/*
 * Converts target formats one-to-one between the model enum and the DTO enum, in both directions,
 * for single values or whole sequences. The list overloads reuse the single-value switch for each
 * element, so a value without a case fails the whole conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos;
using fentaVel.Common.Models;

namespace fentaVel.Common.ModelDtoMapper {
    public static class ETargetFormatModelDtoMapper {
        /// <summary>
        /// Each case maps by identical member name, not by numeric value. A value outside the five
        /// cases, for example an integer cast to the enum, reaches default and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static ETargetFormatDto ToDto(ETargetFormat model) {
            switch (model) {
                case ETargetFormat.Acl:
                    return ETargetFormatDto.Acl;
                case ETargetFormat.AuditExchange:
                    return ETargetFormatDto.AuditExchange;
                case ETargetFormat.Csv:
                    return ETargetFormatDto.Csv;
                case ETargetFormat.MsSql:
                    return ETargetFormatDto.MsSql;
                case ETargetFormat.Sqlite:
                    return ETargetFormatDto.Sqlite;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// ToList runs the conversion at once, so an unmapped element throws here rather than
        /// during later enumeration; a null sequence throws from Select.
        /// </summary>
        public static List<ETargetFormatDto> ToDto(IEnumerable<ETargetFormat> model) {
            return model.Select(ToDto).ToList();
        }

        /// <summary>
        /// This is the mirror of the model-to-DTO switch, so a new format needs a case in both
        /// methods or the round trip throws.
        /// </summary>
        public static ETargetFormat ToModel(ETargetFormatDto dto) {
            switch (dto) {
                case ETargetFormatDto.Acl:
                    return ETargetFormat.Acl;
                case ETargetFormatDto.AuditExchange:
                    return ETargetFormat.AuditExchange;
                case ETargetFormatDto.Csv:
                    return ETargetFormat.Csv;
                case ETargetFormatDto.MsSql:
                    return ETargetFormat.MsSql;
                case ETargetFormatDto.Sqlite:
                    return ETargetFormat.Sqlite;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static List<ETargetFormat> ToModel(IEnumerable<ETargetFormatDto> dto) {
            return dto.Select(ToModel).ToList();
        }
    }
}
