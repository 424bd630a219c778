using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings
{
    public interface IDownloadRequestScriptFilterDynamicSettingsSnapshot : IEquatable<IDownloadRequestScriptFilterDynamicSettingsSnapshot>,
        IDownloadRequestScriptFilterSettingsSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestScriptFilterDynamicSettings>,
        IConvertibleImmutable<IDownloadRequestScriptFilterDynamicSettingsSnapshot, IDownloadRequestScriptFilterDynamicSettings>
    {
    }
}
