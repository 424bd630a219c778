/*
 * Contract for first setup: storing and reading the management user and setting its password from
 * a hash; no call takes a session id.
 */
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IInitialConfigurationService
    {
        void SaveManagementUser(IExporterUserSnapshot managementUser);
        void SetManagementUserPassword(string passwordHash);

        IExporterUserSnapshot GetManagementUser();
    }
}
