/*
 * Describes one download history entry: its schedule, connection, owner, target format,
 * destination, error text and the packages it covers. These sit on top of the id, timing and
 * status fields it inherits from BaseDownloadHistoryStatusDto. String properties never read as
 * null. ToString flattens everything into one line and reduces the package list to its count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fentaVel.Common.Dtos.DownloadHistory.Base;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    /// <summary>
    /// Retrieved from internal download history system stored-procedure from service-db
    /// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.vendor.example")]
	public sealed class DownloadHistoryDownloadDto : BaseDownloadHistoryStatusDto
	{
        /// <summary>
        /// These can be null; each matching getter substitutes an empty string, so a cleared value
        /// serializes and prints as empty rather than null.
        /// </summary>
        private string _name;
        private string _connectionDescription;
        private string _owner;
        private string _destination;
        private string _errorMessage;

        [DataMember]
        public string Name { get { return _name ?? string.Empty; } set { _name = value; } }
		[DataMember]
		public Guid DownloadItemId { get; set; }
		[DataMember]
		public Guid ScheduleId { get; set; }
		[DataMember]
        public string ConnectionDescription { get { return _connectionDescription ?? string.Empty; } set { _connectionDescription = value; } }
        [DataMember]
		public Guid ConnectionId { get; set; }
		[DataMember]
        public string Owner { get { return _owner ?? string.Empty; } set { _owner = value; } }
		[DataMember]
		public ETargetFormatDto TargetFormat { get; set; }
		[DataMember]
        public string Destination { get { return _destination ?? string.Empty; } set { _destination = value; } }
		[DataMember]
        public string ErrorMessage { get { return _errorMessage ?? string.Empty; } set { _errorMessage = value; } }

		/// <summary>
		/// The initializer gives objects built with new an empty list. DataContractSerializer
		/// creates instances without running initializers, so after deserialization this is null if
		/// the payload omits the member.
		/// </summary>
		[DataMember]
		public List<DownloadHistoryPackageDto> Packages { get; set; } = new List<DownloadHistoryPackageDto>();

        public override string ToString()
        {
            // Only Packages.Count is printed, so ToString expects Packages to be non-null.
            return "DownloadHistoryDownloadDto[" + $"{nameof(Id)}={Id}," + $"{nameof(ExtractionStart)}={ExtractionStart}," + $"{nameof(ExtractionEnd)}={ExtractionEnd}," +
                $"{nameof(ExtractionStatus)}={ExtractionStatus}," + "Name=" + Name + "," + $"{nameof(DownloadItemId)}={DownloadItemId}," +
                $"{nameof(ScheduleId)}={ScheduleId}," + "ConnectionDescription=" + ConnectionDescription + "," + $"{nameof(ConnectionId)}={ConnectionId}," +
                "Owner=" + Owner + "," + $"{nameof(TargetFormat)}={TargetFormat}," + "Destination=" + Destination + ",ErrorMessage=" + ErrorMessage + "," +
                $"{nameof(Packages)}={Packages.Count}" + "]";
        }
    }
}
