using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapData.Interfaces
{
    /// <summary>
    /// Interface for any immutable sap data related object
    /// </summary>
    public interface ISapDataObjectSnapshot : IImmutableObject, IContraVarianceConvertibleImmutable<ISapDataObject>
    {
    }
}
