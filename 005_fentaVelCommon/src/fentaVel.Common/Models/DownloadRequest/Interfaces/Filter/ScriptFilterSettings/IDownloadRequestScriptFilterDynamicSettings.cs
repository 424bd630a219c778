using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings
{
    public interface IDownloadRequestScriptFilterDynamicSettings : IEquatable<IDownloadRequestScriptFilterDynamicSettings>,
        IDownloadRequestScriptFilterSettings,
        IContraVarianceConvertibleMutable<IDownloadRequestScriptFilterDynamicSettingsSnapshot>,
        IConvertibleMutable<IDownloadRequestScriptFilterDynamicSettingsSnapshot, IDownloadRequestScriptFilterDynamicSettings>
    {
    }
}
