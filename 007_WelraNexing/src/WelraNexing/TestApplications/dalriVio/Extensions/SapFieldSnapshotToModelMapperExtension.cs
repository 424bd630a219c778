/*
 * Extension forms of the field snapshot mapper, with one overload for a single snapshot and one
 * for a sequence. The sequence overload returns a new List built eagerly, and both delegate all
 * null checks to the Helper mapper.
 */
using System.Collections.Generic;
using fentaVel.Common.Models.SapData.Interfaces;
using dalriVio.Helper;
using dalriVio.Model;

namespace dalriVio.Extensions
{
	public static class SapFieldSnapshotToModelMapperExtension
	{
        #region Public Methods and Operators

        public static SapFieldModel Map(this ISapFieldSnapshot snapshot)
	    {
	        return SapFieldSnapshotToModelMapper.Map(snapshot);
	    }

	    public static List<SapFieldModel> Map(this IEnumerable<ISapFieldSnapshot> snapshots)
	    {
	        return SapFieldSnapshotToModelMapper.Map(snapshots);
	    }

	    #endregion
	}
}
