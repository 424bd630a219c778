/*
 * Holds the row count and optional total record count for a table read, and keeps RowCount no
 * larger than TotalRecords whenever a total is assigned. Two factory methods supply a default of
 * 15000 rows and a single-row test setting, both without a total.
 */
using System;
using prilaTor;

namespace fentaVel.Common.Models.SapData
{
    public sealed class ReadTableExportSettings
    {
        #region static settings
        public static ReadTableExportSettings DefaultSettings()
        {
            return new ReadTableExportSettings(15000, null);
        }

        public static ReadTableExportSettings TestSettings()
        {
            return new ReadTableExportSettings(1, null);
        }
        #endregion static settings

        #region ConstructorsEmptyConstructor
        public ReadTableExportSettings(Int32 rowCount, Int32? totalRecords)
        {
            // RowCount must be assigned before TotalRecords so the setter can clamp it: new
            // ReadTableExportSettings(15000, 200) ends with RowCount 200.
            RowCount = rowCount;
            TotalRecords = totalRecords;
        }
        #endregion Constructors

        #region public data
        public Int32 RowCount { get; set; }

        private Int32? _totalRecords;
        public Int32? TotalRecords
        {
            get => _totalRecords;
            set
            {
                _totalRecords = value;
                // Clamping only ever lowers RowCount. Setting null leaves it unchanged, a later
                // larger total does not restore an earlier RowCount, and assigning RowCount
                // directly is not checked.
                if (!_totalRecords.HasValue) return;
                
                //check if row count is within the limits
                if (_totalRecords.Value < RowCount)
                {
                    RowCount = _totalRecords.Value;
                }
            }
        }
        #endregion public data

        #region ToString()
        public override string ToString()
        {
            return $"{nameof(ReadTableExportSettings)}[" +
                   $"{nameof(RowCount)}={RowCount}," +
                   $"{nameof(TotalRecords)}={TotalRecords}," +
                   $"]";
        }
        #endregion ToString()
    }
}
