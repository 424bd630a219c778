/*
 * Maps an Ax test result, an object id plus its collection of test records, between snapshot and
 * DTO. When mapping back, all records are converted to editable records in one list. That list is
 * passed to a single Add call on a fresh factory-made result, which is then frozen.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
    public static class AxTestResultModelDtoMapper
    {
        public static AxTestResultDto ToDto(IAxTestResultSnapshot model)
            => new AxTestResultDto
            {
                ObjectId = model.ObjectId,
                TestRecords = model.TestRecords.ToDto()
            };

        private static IAxTestResult ToMutableModel(AxTestResultDto dto)
        {
            IAxTestResult result = AxObjectFactory.TestResult(dto.ObjectId);
            // Records go in as one batch; the result starts empty from the factory.
            result.Add(dto.TestRecords.ToMutableModel());
            return result;
        }

        public static IAxTestResultSnapshot ToModel(AxTestResultDto dto)
            => ToMutableModel(dto).ToImmutable();
    }
}
