/*
 * Validatable child settings of a predefined filter. SettingsType is get-only, so each
 * implementation fixes which kind of settings it is.
 */
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter
{
    public interface IDownloadRequestPredefinedFilterSettings : IValidatableChildObject<IDownloadRequestPredefinedFilter>, IContraVarianceConvertibleMutable<IDownloadRequestPredefinedFilterSettingsSnapshot>
    {
        EPredefinedFilterSettings SettingsType { get; }
    }
}
