/*
 * Maps the records of an Ax test run between snapshots and DTOs. Each record names the tested
 * item, whether it succeeded, and any exception error code and message. Only the list overloads
 * are public, so callers always pass and receive whole lists. The private single-record converters
 * are applied to each element in input order, and ToMutableModel returns editable records without
 * freezing them.
 */
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
    public static class AxTestResultRecordModelDtoMapper
    {
        private static AxTestResultRecordDto ToDto(IAxTestResultRecordSnapshot model)
            => new AxTestResultRecordDto
            {
                ObjectId = model.ObjectId,
                TestItem = model.TestItem.ToDto(),
                Success = model.Success,
                ExceptionErrorCode = model.ExceptionErrorCode,
                ErrorMessage = model.ErrorMessage
            };

        public static List<AxTestResultRecordDto> ToDto(IEnumerable<IAxTestResultRecordSnapshot> model)
            => model.Select(ToDto).ToList();

        private static IAxTestResultRecord ToMutableModel(AxTestResultRecordDto dto)
        {
            IAxTestResultRecord m = AxObjectFactory.TestResultRecord(dto.ObjectId);
            // The tested item goes through its own ToModel extension. An exception from any
            // element stops the whole conversion, because ToList materializes every element.
            m.TestItem = dto.TestItem.ToModel();
            m.Success = dto.Success;
            m.ExceptionErrorCode = dto.ExceptionErrorCode;
            m.ErrorMessage = dto.ErrorMessage;
            return m;
        }

        /// <summary>
        /// Returns a new list; a null sequence throws ArgumentNullException from Select.
        /// </summary>
        public static List<IAxTestResultRecord> ToMutableModel(IEnumerable<AxTestResultRecordDto> dto)
            => dto.Select(ToMutableModel).ToList();
    }
}
