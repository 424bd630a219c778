/*
 * Declares the WCF contract for sessions, user accounts and roles. Login takes a user name and
 * password without a session Guid; every other operation takes the session Guid as its first
 * argument. Each operation lists ExporterFault as its fault contract, so service errors reach
 * clients as typed SOAP faults. Setting a password and switching to an exporter account take a
 * string named passwordHash, unlike Login's password.
 */
using fentaVel.Common.Dtos.SessionManagement;
using fentaVel.Common.Dtos.Usermanagement;
using fentaVel.Common.Dtos.Usermanagement.Base;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://vendor.example")]
    public interface IUsermanagementServiceContract
    {
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        AuthentificationDto Login(string username, string password);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void Logout(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SaveUser(Guid sessionId, BaseUserDto user);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void DeleteUser(Guid sessionId, Guid userId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void SetExporterUserPassword(Guid sessionId, Guid userId, string passwordHash);

        /// <summary>
        /// This role query works for an existing user, identified by updatingUserId;
        /// GetFreeRolesForNewUser below is for a user not yet created and so needs only the
        /// session.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<EUserRoleDto> GetFreeRolesForUpdatingRoleOfUser(Guid sessionId, Guid updatingUserId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<EUserRoleDto> GetFreeRolesForNewUser(Guid sessionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void UpdateRoleOfUser(Guid sessionId, Guid userId, EUserRoleDto newRole);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<BaseUserDto> GetAllUsersWithType(Guid sessionId, EUserRoleDto role);

        /// <summary>
        /// This is the multi-role form of GetAllUsersWithType, taking an array of roles instead of
        /// one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<BaseUserDto> GetAllUsersWithTypes(Guid sessionId, EUserRoleDto[] roles);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool IsWindowsUserPresentInLdap(Guid sessionId, string domain, string username);

        /// <summary>
        /// Switching to an exporter account takes a password hash, while ChangeToWindowsUser takes
        /// only the user Guid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void ChangeToExporterUser(Guid sessionId, Guid userId, string passwordHash);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void ChangeToWindowsUser(Guid sessionId, Guid userId);

        /// <summary>
        /// The user is identified by a parameter named ownerId, and the name comes back as a plain
        /// string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        string GetUserNameById(Guid sessionId, Guid ownerId);
    }
}
