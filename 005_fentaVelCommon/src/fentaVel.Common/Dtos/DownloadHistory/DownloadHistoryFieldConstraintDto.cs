/*
 * Expresses one field filter as a field, an operator and a text value, where Value reads as an
 * empty string whenever the backing field is null.
 */
using System;
using System.Runtime.Serialization;

namespace fentaVel.Common.Dtos.DownloadHistory
{
    [DataContract(Namespace = SeltetorComIntegrationConstants.SeltetorNamespace)]
    [Serializable]
    public sealed class DownloadHistoryFieldConstraintDto
    {
        private string _value;

        [DataMember] public EDownloadHistoryFieldConstraintDto Field { get; set; }

        [DataMember]
        public EDownloadHistoryFieldConstraintOperatorsDto Operator { get; set; }

        [DataMember]
        public string Value
        {
            // Because the serializer reads through this getter, a null Value is written as an
            // empty string.
            get => _value ?? string.Empty;
            set => _value = value;
        }

        public override string ToString()
        {
            return string.Concat("DownloadHistoryFieldConstraintDto[",
                $"{nameof(Field)}={Field},",
                $"{nameof(Operator)}={Operator},",
                "Value=", Value, "]");
        }
    }
}
