/*
 * Declares turning an ERPConnect RFCTable into ISapField items for a named table; the tests
 * assembly may see internals.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using fentaVel.Common.Models.SapData.Interfaces;
using static fentaVel.Common.Models.SapData.SapDataFactory;
using ERPConnect;

[assembly: InternalsVisibleTo("fentaVel.SapConnection.Tests")]

namespace fentaVel.SapConnection.Converter
{
	public interface ISapFieldsConverter
	{
		IList<ISapField> Convert(string tablename, RFCTable tablFields);
	}
}
