using System;
using fentaVel.Common.Models.Interfaces;

namespace fentaVel.Common.Models.DownloadRequest.Interfaces.Filter.ScriptFilterSettings
{
    public interface IDownloadRequestScriptFilterStaticSettingsSnapshot : IEquatable<IDownloadRequestScriptFilterStaticSettingsSnapshot>,
        IDownloadRequestScriptFilterSettingsSnapshot,
        IContraVarianceConvertibleImmutable<IDownloadRequestScriptFilterStaticSettings>,
        IConvertibleImmutable<IDownloadRequestScriptFilterStaticSettingsSnapshot, IDownloadRequestScriptFilterStaticSettings>
    {
        DateTime? From { get; }

        DateTime? To { get; }
    }
}
