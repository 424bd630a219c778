/*
 * Read-only identity base with a get-only ObjectId and ObjectId lookup that returns
 * IImmutableObject.
 */
using System;

namespace fentaVel.Common.Models.Interfaces
{
    public interface IImmutableObject : ISearchableObject<IImmutableObject>
    {
        Guid ObjectId { get; }
    }
}
