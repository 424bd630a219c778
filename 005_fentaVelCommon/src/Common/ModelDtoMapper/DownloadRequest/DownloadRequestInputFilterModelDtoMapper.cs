/*
 * Routes an input filter of any subtype to the mapper for its concrete kind, in both directions.
 * It reads the subtype tag and casts to the matching snapshot interface or DTO class. The model
 * side switches on EInputFilterSubType and the DTO side on EInputFilterSubTypeDto, so a round trip
 * lands on the same mapper only when both enums name the same six kinds. A new subtype needs a
 * case in both switches and its own mapper class.
 */
using System;
using fentaVel.Common.Dtos.DownloadRequest;
using fentaVel.Common.Dtos.DownloadRequest.Base;
using fentaVel.Common.Models.DownloadRequest;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter;
using fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.InputFilter;

namespace fentaVel.Common.ModelDtoMapper.DownloadRequest
{
    public static class DownloadRequestInputFilterModelDtoMapper
    {
        public static BaseDownloadRequestInputFilterDto ToDto(IDownloadRequestInputFilterSnapshot model)
        {
            // The tag decides the cast. If the tag names one kind but the object implements a
            // different snapshot interface, the cast throws InvalidCastException rather than
            // mapping the wrong fields.
            switch (model.InputFilterSubType)
            {
                case EInputFilterSubType.DateTime:
                    return DownloadRequestInputFilterDateModelDtoMapper.ToDto((IDownloadRequestInputFilterDateSnapshot) model);
                case EInputFilterSubType.DateTimeRange:
                    return DownloadRequestInputFilterDateRangeModelDtoMapper.ToDto((IDownloadRequestInputFilterDateRangeSnapshot) model);
                case EInputFilterSubType.Numeric:
                    return DownloadRequestInputFilterNumericModelDtoMapper.ToDto((IDownloadRequestInputFilterNumericSnapshot) model);
                case EInputFilterSubType.NumericRange:
                    return DownloadRequestInputFilterNumericRangeModelDtoMapper.ToDto((IDownloadRequestInputFilterNumericRangeSnapshot) model);
                case EInputFilterSubType.String:
                    return DownloadRequestInputFilterStringModelDtoMapper.ToDto((IDownloadRequestInputFilterStringSnapshot) model);
                case EInputFilterSubType.StringRange:
                    return DownloadRequestInputFilterStringRangeModelDtoMapper.ToDto((IDownloadRequestInputFilterStringRangeSnapshot) model);
                default:
                    // Any tag value outside the six cases ends here, including an undefined number
                    // cast to the enum, and the exception carries no parameter name.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static IDownloadRequestInputFilter ToMutableModel(BaseDownloadRequestInputFilterDto dto)
        {
            // Mirrors the switch above for DTOs. A DTO whose tag disagrees with its runtime class
            // fails at the cast, just as on the model side.
            switch (dto.InputFilterSubType)
            {
                case EInputFilterSubTypeDto.DateTime:
                    return DownloadRequestInputFilterDateModelDtoMapper.ToMutableModel((DownloadRequestInputFilterDateDto)dto);
                case EInputFilterSubTypeDto.DateTimeRange:
                    return DownloadRequestInputFilterDateRangeModelDtoMapper.ToMutableModel((DownloadRequestInputFilterDateRangeDto)dto);
                case EInputFilterSubTypeDto.Numeric:
                    return DownloadRequestInputFilterNumericModelDtoMapper.ToMutableModel((DownloadRequestInputFilterNumericDto)dto);
                case EInputFilterSubTypeDto.NumericRange:
                    return DownloadRequestInputFilterNumericRangeModelDtoMapper.ToMutableModel((DownloadRequestInputFilterNumericRangeDto)dto);
                case EInputFilterSubTypeDto.String:
                    return DownloadRequestInputFilterStringModelDtoMapper.ToMutableModel((DownloadRequestInputFilterStringDto)dto);
                case EInputFilterSubTypeDto.StringRange:
                    return DownloadRequestInputFilterStringRangeModelDtoMapper.ToMutableModel((DownloadRequestInputFilterStringRangeDto)dto);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
