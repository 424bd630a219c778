/*
 * Converts whole sequences of Ax test result records through AxTestResultRecordModelDtoMapper.
 * Only collection forms exist, so a single record must be wrapped in a sequence to use them.
 */
using System.Collections.Generic;
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Extensions
{
    public static class AxTestResultRecordModelDtoMapperExtension
    {
        #region public 

        /// <summary>
        /// Any IEnumerable of record snapshots binds here, including arrays and LINQ queries.
        /// </summary>
        public static List<AxTestResultRecordDto> ToDto(this IEnumerable<IAxTestResultRecordSnapshot> model)
        {
            return AxTestResultRecordModelDtoMapper.ToDto(model);
        }

        public static List<IAxTestResultRecord> ToMutableModel(this IEnumerable<AxTestResultRecordDto> dto)
        {
            return AxTestResultRecordModelDtoMapper.ToMutableModel(dto);
        }

        #endregion
    }
}
