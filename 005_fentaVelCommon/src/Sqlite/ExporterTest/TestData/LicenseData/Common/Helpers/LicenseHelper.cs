/*
 * Classifies export target formats, and only Acl, Csv and Sqlite count as file targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fentaVel.Common.Models;

namespace fentaVel.Common.Helpers
{
    public static class LicenseHelper
    {
        private static readonly List<ETargetFormat> FileTargetFormats = new List<ETargetFormat>
        {
            ETargetFormat.Acl,
            ETargetFormat.Csv,
            ETargetFormat.Sqlite
        };

        /// <summary>
        /// An extension method, so it is called as format.IsFileTargetFormat().
        /// </summary>
        public static bool IsFileTargetFormat(this ETargetFormat targetFormat)
            => FileTargetFormats.Contains(targetFormat);
    }
}
