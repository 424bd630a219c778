/*
 * Declares the callback contract through which the server pushes events to a client connected over
 * the duplex channel of IMessagingServiceContract. Events cover license invalidation, a second
 * login, error codes, a pong, and download history updates carried as DTOs. Every operation is
 * one-way, so the server sends without waiting for the client to process the call and gets no
 * reply or fault back.
 */
using System.ServiceModel;
using fentaVel.Common.Dtos.DownloadHistory;
using fentaVel.Common.Exceptions;

namespace fentaVel.Common.Wcf.ServiceContracts
{
    [ServiceContract(Namespace = "http://exporter.example")]
    public interface IMessagingCallbackServiceContract
    {
        [OperationContract(IsOneWay = true)]
        void OnLicenseChangedToInvalid();

        [OperationContract(IsOneWay = true)]
        void OnSecondLogin();

        /// <summary>
        /// Carries only an ExceptionErrorCodes value, with no fault object or message text.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnError(ExceptionErrorCodes exceptionErrorCode);

        [OperationContract(IsOneWay = true)]
        void Pong();

        [OperationContract(IsOneWay = true)]
        void OnFinishedTable(DownloadHistoryFinishedTableDto dto);

        [OperationContract(IsOneWay = true)]
        void OnFinishedDownload(DownloadHistoryFinishedDownloadDto dto);

        [OperationContract(IsOneWay = true)]
        void OnErroredTable(DownloadHistoryErroredTableDto dto);

        [OperationContract(IsOneWay = true)]
        void OnErroredDownload(DownloadHistoryErroredDownloadDto dto);

        [OperationContract(IsOneWay = true)]
        void OnDownload(DownloadHistoryDownloadDto dto);

        [OperationContract(IsOneWay = true)]
        void OnCancelledDownload(DownloadHistoryCancelledDownloadDto dto);

        [OperationContract(IsOneWay = true)]
        void OnAddedExtraction(DownloadHistoryAddedExtractionDto dto);
    }
}
