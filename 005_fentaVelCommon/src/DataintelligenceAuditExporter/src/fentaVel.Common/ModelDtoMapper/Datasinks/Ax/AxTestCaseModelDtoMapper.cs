/*
 * Maps an Ax test case, which bundles a database connection, an API connection and a repository,
 * between snapshot and DTO. ToMutableModel converts the two connections with ToModel rather than a
 * mutable-model conversion, sets them on a factory-made editable test case, and ToModel then
 * freezes that test case.
 */
using fentaVel.Common.Dtos.Datasinks.Ax;
using fentaVel.Common.ModelDtoMapper.Extensions;
using fentaVel.Common.Models.Datasinks.Ax;
using fentaVel.Common.Models.Datasinks.Ax.Interfaces;

namespace fentaVel.Common.ModelDtoMapper.Datasinks.Ax
{
    public static class AxTestCaseModelDtoMapper
    {
        /// <summary>
        /// A null Database or Api on the snapshot fails inside the corresponding ToDto extension.
        /// </summary>
        public static AxTestCaseDto ToDto(IAxTestCaseSnapshot model)
            => new AxTestCaseDto
            {
                ObjectId = model.ObjectId,
                Database = model.Database.ToDto(),
                Api = model.Api.ToDto(),
                Repository = model.Repository
            };

        private static IAxTestCase ToMutableModel(AxTestCaseDto dto)
        {
            IAxTestCase test = AxObjectFactory.TestCase(dto.ObjectId);
            test.Database = dto.Database.ToModel();
            test.Api = dto.Api.ToModel();
            test.Repository = dto.Repository;
            return test;
        }

        public static IAxTestCaseSnapshot ToModel(AxTestCaseDto dto)
            => ToMutableModel(dto).ToImmutable();
    }
}
