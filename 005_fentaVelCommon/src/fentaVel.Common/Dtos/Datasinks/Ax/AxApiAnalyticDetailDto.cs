/*
 * Leaf of the nested hierarchy under AxApiAnalyticDto: a Name and Uuid pair whose ToString returns
 * Name unchanged, so it yields null until Name is set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using fentaVel.Common.Data.Properties;

namespace fentaVel.Common.Dtos.Datasinks.Ax
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [System.Serializable]
    public sealed class AxApiAnalyticDetailDto : INameProperty
    {
        [DataMember(IsRequired = false)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        [SuppressMessage("ReSharper", "Mvvm.ObservableCollection")]
        public string Uuid { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
