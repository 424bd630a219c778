/*
 * Extension wrapper so an ISapTableSnapshot can call Map(), delegating to the Helper table mapper.
 */
using fentaVel.Common.Models.SapData.Interfaces;
using dalriVio.Helper;
using dalriVio.Model;

namespace dalriVio.Extensions
{
	public static class SapTableSnapshotToModelMapperExtension
	{
        #region Public Methods and Operators

        public static SapTableModel Map(this ISapTableSnapshot snapshot)
	    {
	        return SapTableSnapshotToModelMapper.Map(snapshot);
	    }

	    #endregion
	}
}
