/*
 * Converts SAP field descriptions between snapshot models and DTOs, one at a time or as lists.
 * Outbound copies every property directly except RfcFunctionType, which goes through an enum
 * extension. Inbound has two paths. ToModel returns frozen snapshots, while the public list
 * overload of ToMutableModel returns fields that are still editable, so a caller can attach them
 * to another object before that object is frozen.
 */
using fentaVel.Common.Dtos.SapData;
using fentaVel.Common.Models.SapData;
using fentaVel.Common.Models.SapData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.ModelDtoMapper.Extensions;

namespace fentaVel.Common.ModelDtoMapper.SapData
{
    public static class SapFieldModelDtoMapper
    {
        /// <summary>
        /// Each element is mapped in sequence order into a new list, so positions are kept. An
        /// empty input gives an empty list.
        /// </summary>
        public static List<SapFieldDto> ToDto(IEnumerable<ISapFieldSnapshot> model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return model.Select(ToDto).ToList();
        }
        public static SapFieldDto ToDto(ISapFieldSnapshot model)
        {
            if (model == null) throw new ArgumentException(nameof(model));
            return new SapFieldDto
            {
                ObjectId = model.ObjectId,
                RfcFunctionType = model.RfcFunctionType.ToDto(),
                Name = model.Name,
                Description = model.Description,
                SapIntType = model.SapIntType,
                SapDataType = model.SapDataType,
                IsKeyField = model.IsKeyField,
                HasToBeCrypted = model.HasToBeCrypted,
                IsExcludedByPrivacyProtection = model.IsExcludedByPrivacyProtection,
                Index = model.Index,
                Length = model.Length,
                Offset = model.Offset,
                Decimals = model.Decimals,
                CryptedLength = model.CryptedLength,
                CryptedOffset = model.CryptedOffset,
            };
        }
        public static List<ISapFieldSnapshot> ToModel(IEnumerable<SapFieldDto> dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            return dto.Select(ToModel).ToList();
        }
        public static ISapFieldSnapshot ToModel(SapFieldDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            return ToMutableModel(dto).ToImmutable();
        }
        /// <summary>
        /// Returns mutable fields rather than snapshots. Each element goes through the private
        /// single-item overload, which throws on a null element.
        /// </summary>
        public static List<ISapField> ToMutableModel(IEnumerable<SapFieldDto> dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            return dto.Select(ToMutableModel).ToList();
        }

        /// <summary>
        /// Private, so only the overloads above reach it. The id goes into the factory and every
        /// other property is assigned afterwards.
        /// </summary>
        private static ISapField ToMutableModel(SapFieldDto dto)
        {
            if (dto == null) throw new ArgumentException(nameof(dto));
            var ret = SapDataFactory.Field(dto.ObjectId);
            ret.RfcFunctionType = dto.RfcFunctionType.ToModel();
            ret.Name = dto.Name;
            ret.Description = dto.Description;
            ret.SapIntType = dto.SapIntType;
            ret.SapDataType = dto.SapDataType;
            ret.IsKeyField = dto.IsKeyField;
            ret.HasToBeCrypted = dto.HasToBeCrypted;
            ret.IsExcludedByPrivacyProtection = dto.IsExcludedByPrivacyProtection;
            // Index, Length, Offset, Decimals and the crypted offset and length are passed through
            // unchanged in both directions, so a round trip keeps these layout numbers exactly.
            ret.Index = dto.Index;
            ret.Length = dto.Length;
            ret.Offset = dto.Offset;
            ret.Decimals = dto.Decimals;
            ret.CryptedLength = dto.CryptedLength;
            ret.CryptedOffset = dto.CryptedOffset;
            return ret;
        }
    }
}
