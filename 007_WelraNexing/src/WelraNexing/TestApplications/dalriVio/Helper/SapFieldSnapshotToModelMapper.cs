/*
 * Copies ISapFieldSnapshot data into SapFieldModel objects, one field at a time or for a whole
 * sequence. Every property is copied as is, without conversion. A null snapshot or a null sequence
 * throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models.SapData.Interfaces;
using dalriVio.Model;

namespace dalriVio.Helper
{
	public static class SapFieldSnapshotToModelMapper
	{
	    #region Public Methods and Operators

	    public static SapFieldModel Map(ISapFieldSnapshot snapshot)
	    {
	        if (snapshot == null)
	        {
	            throw new ArgumentException("snapshot");
	        }

	        return new SapFieldModel
	        {
	            Name = snapshot.Name,
	            Description = snapshot.Description,
	            SapDataType = snapshot.SapDataType,
	            Length = snapshot.Length,
	            Decimals = snapshot.Decimals,
	            IsKeyField = snapshot.IsKeyField,
	            Index = snapshot.Index,
	            Offset = snapshot.Offset
	        };
	    }
	    
	    public static List<SapFieldModel> Map(IEnumerable<ISapFieldSnapshot> snapshots)
	    {
	        if (snapshots == null)
	        {
	            throw new ArgumentException("snapshots");
	        }

	        // Select(Map) resolves to the single-snapshot overload, so a null element throws
	        // ArgumentException. ToList runs eagerly, so that error surfaces here, and an empty
	        // sequence yields an empty list.
	        return snapshots.Select(Map).ToList();
	    }

	    #endregion
	}
}
