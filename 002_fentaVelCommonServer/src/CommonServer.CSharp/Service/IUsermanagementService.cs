/*
 * Declares user management calls. Login takes credentials and returns an authentication snapshot,
 * and every other call takes a session id first. The calls cover saving and deleting users,
 * changing and listing roles, switching a user between exporter and Windows accounts, checking a
 * Windows user against LDAP, and resolving a user name by id.
 */
using System;
using System.Collections.Generic;
using fentaVel.Common.Models.Sessionmanagement.Interfaces;
using fentaVel.Common.Models.Usermanagement;
using fentaVel.Common.Models.Usermanagement.Interfaces;

namespace fentaVel.CommonServer.Service
{
    public interface IUsermanagementService
    {
        IAuthentificationSnapshot Login(string username, string password);
        void Logout(Guid sessionId);

        void SaveUser(Guid sessionId, IUserSnapshot user);
        void DeleteUser(Guid sessionId, Guid userId);
        void UpdateRoleOfUser(Guid sessionId, Guid userId, EUserRole newRole);
        /// <summary>
        /// Takes a password hash rather than the plain password that Login receives.
        /// </summary>
        void SetExporterUserPassword(Guid sessionId, Guid userId, string passwordHash);

        List<EUserRole> GetFreeRolesForUpdatingRoleOfUser(Guid sessionId, Guid updatingUserId);
        List<EUserRole> GetFreeRolesForNewUser(Guid sessionId);

        List<IUserSnapshot> GetAllUsersWithType(Guid sessionId, EUserRole role);
        List<IUserSnapshot> GetAllUsersWithTypes(Guid sessionId, EUserRole[] roles);
        bool IsWindowsUserPresentInLdap(Guid sessionId, string domain, string username);
        void ChangeToExporterUser(Guid sessionId, Guid userId, string passwordHash);
        void ChangeToWindowsUser(Guid sessionId, Guid userId);
        string GetUserNameById(Guid sessionId, Guid ownerId);
    }
}
