/*
 * Extension wrapper so a SapTableModel can call AsSapBasicTable() directly; the conversion itself
 * lives in the Helper SapBasicTableConverter.
 */
using fentaVel.SapConnection.Model;
using dalriVio.Helper;
using dalriVio.Model;

namespace dalriVio.Extensions
{
    public static class SapBasicTableConverterExtension
    {
        #region Public Methods and Operators

        public static SapBasicTable AsSapBasicTable(this SapTableModel model)
        {
            return SapBasicTableConverter.AsSapBasicTable(model);
        }

        #endregion
    }
}
