/*
 * Lists logger identifiers. None is the default zero value, and the other twenty members name
 * areas such as Download, Scheduling and SapConnection.
 */
using System.Diagnostics.CodeAnalysis;

namespace fentaVel.CommonServer.Logging
{
    public enum ELogger
    {
        None,
        Ax,
        Download,
        Scheduling,
        Security,
        Email,
        Settings,
        DownloadHistory,
        DownloadQueue,
        PackageManagement,
        SapData,
        SapConnection,
        MsSqlManagement,
        UserManagement,
        FentaVelServer,
        DownloadDirectories,
        InitialConfiguration,
        SessionManagement,
        SnapshotsAndErrors,
        ConnectionLogging,
        Standard
    }
}
