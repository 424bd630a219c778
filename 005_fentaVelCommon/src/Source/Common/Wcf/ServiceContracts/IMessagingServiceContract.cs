/*
 * Declares the duplex messaging contract: Login returns a bool, Logout and Ping are one-way, and
 * the server calls back through IMessagingCallbackServiceContract.
 */
using System;
using System.ServiceModel;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example", CallbackContract = typeof(IMessagingCallbackServiceContract))]
    public interface IMessagingServiceContract
    {
        [OperationContract]
        bool Login(Guid apiSessionId);

        [OperationContract(IsOneWay = true)]
        void Logout();

        [OperationContract(IsOneWay = true)]
        void Ping();
    }
}
