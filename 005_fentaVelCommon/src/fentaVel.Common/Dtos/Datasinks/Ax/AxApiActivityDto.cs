/*
 * Models the third level of a nested hierarchy: a named item with a Uuid and a list of
 * AxApiAnalyticDto children, exposing Name through INameProperty and as its display string.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using fentaVel.Common.Data.Properties;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [System.Serializable]
    public sealed class AxApiActivityDto : INameProperty
    {
        [DataMember(IsRequired = false)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        public string Uuid { get; set; }

        [DataMember(IsRequired = false)]
        [SuppressMessage("ReSharper", "Mvvm.ObservableCollection")]
        public List<AxApiAnalyticDto> Analytics { get; set; }

        /// <summary>
        /// Analytics starts empty so callers can add to it at once; DataContractSerializer does not
        /// call constructors, so after deserialization the list is whatever the payload held.
        /// </summary>
        public AxApiActivityDto()
        {
            Analytics = new List<AxApiAnalyticDto>();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
