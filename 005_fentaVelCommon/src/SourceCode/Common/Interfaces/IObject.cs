/*
 * Mutable identity base with a settable ObjectId and ObjectId lookup that returns IObject.
 */
using System;

namespace fentaVel.Common.Models.Interfaces
{
    public interface IObject : ISearchableObject<IObject>
    {
        Guid ObjectId { get; set; }
    }
}
