/*
 * Lookup by ObjectId, with a presence test and a fetch. The result type is covariant (out).
 */
using System;

namespace fentaVel.Common.Models.Interfaces
{
    public interface ISearchableObject<out TSearchableType>
    {
        bool HasObjectWithObjectId(Guid objectId);
        TSearchableType GetObjectByObjectId(Guid objectId);
    }
}
