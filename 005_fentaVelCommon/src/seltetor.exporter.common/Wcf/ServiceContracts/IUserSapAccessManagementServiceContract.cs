/*
 * Declares a WCF contract for granting, revoking and listing users' access to SAP connections and
 * systems. Every operation takes a session Guid first and declares ExporterFault, so service
 * errors reach clients as typed SOAP faults.
 */
using fentaVel.Common.Dtos.Usermanagement.Base;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://vendor.example")]
    public interface IUserSapAccessManagementServiceContract
    {
        /// <summary>
        /// Adding and removing access take a user Guid plus a SAP connection Guid, while the three
        /// queries below key on a SAP system Guid instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void AddSapConnectionToUser(Guid sessionId, Guid userId, Guid sapConnectionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        void RemoveSapConnectionFromUser(Guid sessionId, Guid userId, Guid sapConnectionId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<BaseUserDto> GetUsersWithAccessToSapSystem(Guid sessionId, Guid sapSystemId);

        /// <summary>
        /// Answers with a bool rather than the list that GetUsersWithNoAccessToSapSystem returns.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        bool HasUsersWithNoAccessToSapSystem(Guid sessionId, Guid sapSystemId);

        [OperationContract]
        [FaultContract(typeof(ExporterFault))]
        List<BaseUserDto> GetUsersWithNoAccessToSapSystem(Guid sessionId, Guid sapSystemId);
    }
}
