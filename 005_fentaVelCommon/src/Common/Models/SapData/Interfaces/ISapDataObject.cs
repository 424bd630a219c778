using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.SapData.Interfaces
{
    /// <summary>
    /// Interface for any sap data related object
    /// </summary>
    public interface ISapDataObject : IValidatableObject, IContraVarianceConvertibleMutable<ISapDataObjectSnapshot>
    {
    }
}
