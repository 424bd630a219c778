using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings
{
    public interface IDownloadRequestScriptFilterStaticSettings : IEquatable<IDownloadRequestScriptFilterStaticSettings>,
        IDownloadRequestScriptFilterSettings,
        IContraVarianceConvertibleMutable<IDownloadRequestScriptFilterStaticSettingsSnapshot>,
        IConvertibleMutable<IDownloadRequestScriptFilterStaticSettingsSnapshot, IDownloadRequestScriptFilterStaticSettings>
    {
        DateTime? From { get; set; }

        DateTime? To { get; set; }
    }
}
