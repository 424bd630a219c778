/*
 * Declares an editable table with a name, a description and a read-only view of its fields.
 * Callers of this interface change the fields through Add, Remove and RemoveAllFields.
 */
using fentaVel.Common.Models.Interfaces;
using fentaVel.Common.Models.Packagemanagement.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fentaVel.Common.Models.SapData.Interfaces
{
    public interface ISapTable : IEquatable<ISapTable>, ISapDataObject, IContraVarianceConvertibleMutable<ISapTableSnapshot>, IConvertibleMutable<ISapTableSnapshot, ISapTable>
    {
        string Name { get; set; }

        string Description { get; set; }

        ReadOnlyCollection<ISapField> Fields { get; }

        void Add(ISapField field);

        /// <summary>
        /// The overloads accept one field or a list, so single and batch updates share one
        /// contract.
        /// </summary>
        void Add(IList<ISapField> fields);

        void Remove(ISapField fields);

        void Remove(IList<ISapField> fields);

        void RemoveAllFields();
    }
}
