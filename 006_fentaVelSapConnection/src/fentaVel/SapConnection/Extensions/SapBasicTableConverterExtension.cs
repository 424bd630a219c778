/*
 * Extension form of converting a table snapshot into a SapBasicTable; the conversion itself is
 * done by SapBasicTableConverter.
 */
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.SapConnection.Converter;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Extensions
{
    public static class SapBasicTableConverterExtension
    {
        public static SapBasicTable AsSapBasicTable(this ISapTableSnapshot sapTable)
        {
            return SapBasicTableConverter.AsSapBasicTable(sapTable);
        }
    }
}
