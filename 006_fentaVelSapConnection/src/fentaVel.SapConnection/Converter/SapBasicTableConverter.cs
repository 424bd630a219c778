using System.Linq;
using fentaVel.Common.Models.SapData.Interfaces;
using fentaVel.SapConnection.Model;

namespace fentaVel.SapConnection.Converter
{
    /// <summary>
    /// Contains functionality to convert sap entitites to <see cref="SapBasicTable"/>.
    /// </summary>
    public static class SapBasicTableConverter
    {
        #region Methods

        /// <summary>
        /// Converts specified <paramref name="sapTable"/> to <see cref="SapBasicTable"/>.
        /// </summary>
        /// <param name="sapTable">The sap table which will be converted.</param>
        public static SapBasicTable AsSapBasicTable(ISapTableSnapshot sapTable)
        {
            var sapBasicTable = new SapBasicTable {Name = sapTable.Name};

            sapBasicTable.Fields.AddRange(sapTable.Fields.Select(x => x.Name));

            return sapBasicTable;
        }
        #endregion
    }
}
