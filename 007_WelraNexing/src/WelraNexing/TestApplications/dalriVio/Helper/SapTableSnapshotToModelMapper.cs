/*
 * Copies a table snapshot's name and description into a new SapTableModel and converts its fields
 * with the field mapper's list overload. A null snapshot, a null Fields or a null field element
 * therefore throws ArgumentException.
 */
using System;
using fentaVel.Common.Models.SapData.Interfaces;
using dalriVio.Extensions;
using dalriVio.Model;

namespace dalriVio.Helper
{
	public static class SapTableSnapshotToModelMapper
	{
	    #region Public Methods and Operators

	    public static SapTableModel Map(ISapTableSnapshot snapshot)
	    {
	        if (snapshot == null)
	        {
	            throw new ArgumentException("snapshot");
	        }

	        return new SapTableModel
	        {
	            Name = snapshot.Name,
	            Description = snapshot.Description,
	            Fields = snapshot.Fields.Map()
	        };
	    }

	    #endregion
	}
}
